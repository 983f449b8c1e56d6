/*
 * Checks that the dependency container hands out a new screen and a new model each time one is
 * resolved, for every screen-and-model pair in TodasAsTelas, and that each screen is a
 * UserControl.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Tests;

public class RegistroTestes
{
    [AvaloniaFact]
    public void Registro_resolve_cada_tela_nova_e_seu_modelo()
    {
        using var container = new Terminal().Container();
        foreach (var linha in TelasVeiculoTestes.TodasAsTelas)
        {
            var (tela, modelo) = ((Type)linha[0], (Type)linha[1]);
            Assert.NotSame(Assert.IsAssignableFrom<UserControl>(container.GetRequiredService(tela)), container.GetRequiredService(tela));
            Assert.NotSame(container.GetRequiredService(modelo), container.GetRequiredService(modelo));
        }
    }
}
