using Avalonia;
using Avalonia.Headless;
using Avalonia.Themes.Fluent;
using Solribex.Maquina.Controladores.ControladorVeiculo.Tests;

[assembly: AvaloniaTestApplication(typeof(AplicacaoTeste))]

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Tests;

public sealed class AplicacaoTeste : Application
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<AplicacaoTeste>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    public override void Initialize()
    {
        // The displayed decimals follow the culture; the tests expect the invariant one.
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
        Styles.Add(new FluentTheme());
    }
}
