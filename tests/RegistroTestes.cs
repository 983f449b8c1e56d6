using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloGuia;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;
using Xunit;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Tests;

public class RegistroTestes
{
    [AvaloniaFact]
    public void Registro_resolve_cada_tela_nova_e_seu_modelo()
    {
        using var container = new Terminal().Container();
        Type[] telas =
        [
            typeof(ApresentacaoConfiguracaoBarraDeLuzVeiculo), typeof(ApresentacaoConfiguracaoVeiculoVeiculo),
            typeof(ApresentacaoConfiguracaoGpsVeiculoGuia), typeof(ApresentacaoConfiguracaoGeralVeiculoGuia),
        ];
        Type[] modelos =
        [
            typeof(ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo), typeof(ModeloApresentacaoConfiguracaoVeiculoGuia),
            typeof(ModeloApresentacaoConfiguracaoGpsVeiculoGuia), typeof(ModeloApresentacaoConfiguracaoGeralVeiculoGuia),
        ];
        foreach (var tela in telas)
            Assert.NotSame(Assert.IsAssignableFrom<UserControl>(container.GetRequiredService(tela)), container.GetRequiredService(tela));
        foreach (var modelo in modelos)
            Assert.NotSame(container.GetRequiredService(modelo), container.GetRequiredService(modelo));
    }
}
