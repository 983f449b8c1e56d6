/*
 * Runs one save, reopen and leave scenario, and one failed-save scenario, over several vehicle and
 * guide settings screens, each through a headless Terminal. The data rows pair each screen type
 * with its model type. RegistroTestes also enumerates TodasAsTelas directly.
 */
using Avalonia.Headless.XUnit;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloGuia;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;
using Xunit;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Tests;

public class TelasVeiculoTestes
{
    /// <summary>
    /// Each row gives the screen, its model, the keys typed, the text the field must keep after its
    /// input filtering, and a text expected elsewhere on the screen, or null when none is checked.
    /// </summary>
    public static TheoryData<Type, Type, string, string, string?> Telas => new()
    {
        { typeof(ApresentacaoConfiguracaoVeiculoVeiculo), typeof(ModeloApresentacaoConfiguracaoVeiculoGuia), "1-x23", "12", "12 km/h" },
        { typeof(ApresentacaoConfiguracaoGpsVeiculoGuia), typeof(ModeloApresentacaoConfiguracaoGpsVeiculoGuia), "1,5-a7", "1,57", null },
        { typeof(ApresentacaoConfiguracaoGeralVeiculoGuia), typeof(ModeloApresentacaoConfiguracaoGeralVeiculoGuia), "x8.-25", "8.25", "8.25 km/h" },
    };

    [AvaloniaTheory]
    [MemberData(nameof(Telas))]
    public void Salvar_guarda_o_valor_que_a_tela_mostra_ao_abrir_de_novo_e_voltar_sai(Type tela, Type modelo, string digitado, string campo, string? exibido)
    {
        var terminal = new Terminal().Abrir(tela, modelo);
        Assert.False(terminal.Botao("Salvar").IsEffectivelyEnabled);
        terminal.Digitar(digitado);
        Assert.Equal(campo, terminal.Campo().Text);
        if (exibido is not null)
            Assert.Contains(exibido, Terminal.Textos(terminal.Tela));

        terminal.Clicar("Salvar");
        var sucesso = terminal.PopUp("SalvarPopUp");
        Assert.True(sucesso.IsVisible);
        Assert.Contains("Sucesso", Terminal.Textos(sucesso));
        terminal.Clicar("Fechar", sucesso);
        Assert.False(sucesso.IsVisible);

        var reaberta = new Terminal { Arquivo = terminal.Arquivo }.Abrir(tela, modelo);
        // The reopened field shows a stored decimal with a period, so the GPS row's "1,57" comes
        // back as "1.57".
        Assert.Equal(campo.Replace(',', '.'), reaberta.Campo().Text);
        // Nothing changes after reopening, so Voltar leaves at once and counts one navigation.
        reaberta.Clicar("Voltar");
        Assert.Equal(1, reaberta.Voltas);
    }

    public static TheoryData<Type, Type> TodasAsTelas => new()
    {
        { typeof(ApresentacaoConfiguracaoBarraDeLuzVeiculo), typeof(ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo) },
        { typeof(ApresentacaoConfiguracaoVeiculoVeiculo), typeof(ModeloApresentacaoConfiguracaoVeiculoGuia) },
        { typeof(ApresentacaoConfiguracaoGpsVeiculoGuia), typeof(ModeloApresentacaoConfiguracaoGpsVeiculoGuia) },
        { typeof(ApresentacaoConfiguracaoGeralVeiculoGuia), typeof(ModeloApresentacaoConfiguracaoGeralVeiculoGuia) },
    };

    [AvaloniaTheory]
    [MemberData(nameof(TodasAsTelas))]
    public void Falha_ao_guardar_abre_o_erro_que_fecha(Type tela, Type modelo)
    {
        // Path.GetTempFileName creates a file, so this path puts configuracoes.json under a file
        // rather than a folder, and saving it fails.
        var terminal = new Terminal { Arquivo = Path.Combine(Path.GetTempFileName(), "configuracoes.json") }.Abrir(tela, modelo);
        terminal.Digitar("33");
        terminal.Clicar("Salvar");

        var erro = terminal.PopUp("ErroPopUp");
        Assert.True(erro.IsVisible);
        Assert.Contains("Erro inesperado", Terminal.Textos(erro));
        Assert.False(terminal.PopUp("SalvarPopUp").IsVisible);
        terminal.Clicar("Fechar", erro);
        Assert.False(erro.IsVisible);
        // The value was not stored, so Salvar stays enabled for another try.
        Assert.True(terminal.Botao("Salvar").IsEffectivelyEnabled);
    }
}
