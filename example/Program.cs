// The host terminal's part, and no more: builds the container from the module's registration plus the
// navigation and data stand-ins, and shows the screen named on the command line in a 1280x800 window.
// Going back closes the window. The settings file is CONTROLADOR_VEICULO_CONFIGURACOES, or else
// controlador-veiculo.json in the user's application-data folder.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Styling;
using Avalonia.Themes.Fluent;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloGuia;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;
using Solribex.Maquina.ServicoDados;

var telas = new Dictionary<string, (Type Tela, Type Modelo)>
{
    ["BarraDeLuz"] = (typeof(ApresentacaoConfiguracaoBarraDeLuzVeiculo), typeof(ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo)),
    ["Veiculo"] = (typeof(ApresentacaoConfiguracaoVeiculoVeiculo), typeof(ModeloApresentacaoConfiguracaoVeiculoGuia)),
    ["Gps"] = (typeof(ApresentacaoConfiguracaoGpsVeiculoGuia), typeof(ModeloApresentacaoConfiguracaoGpsVeiculoGuia)),
    ["Geral"] = (typeof(ApresentacaoConfiguracaoGeralVeiculoGuia), typeof(ModeloApresentacaoConfiguracaoGeralVeiculoGuia)),
};
// Exactly one argument naming a known screen; anything else prints the choices and exits with 2.
if (args.Length != 1 || !telas.TryGetValue(args[0], out var tela))
{
    Console.Error.WriteLine($"Uso: <tela>, uma de: {string.Join(", ", telas.Keys)}");
    return 2;
}

// The environment variable, when set, replaces the default path under the user's application data.
var caminho = Environment.GetEnvironmentVariable("CONTROLADOR_VEICULO_CONFIGURACOES")
    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Solribex", "controlador-veiculo.json");
// Declared before the container so the navigation callback captures it; it is assigned only in
// AfterSetup, and going back before then does nothing.
Window? janela = null;
var servicos = new ServiceCollection();
new ControladorVeiculoApresentacaoContainerRegistration().Register(servicos);
servicos.AddSingleton(new ServicoNavegacao(() => janela?.Close()));
servicos.AddSingleton(new ServicoDadosConfiguracao(caminho));
var provedor = servicos.BuildServiceProvider();

return AppBuilder.Configure<Application>()
    .UsePlatformDetect()
    .WithInterFont()
    .AfterSetup(construtor =>
    {
        var aplicacao = construtor.Instance!;
        aplicacao.RequestedThemeVariant = ThemeVariant.Dark;
        aplicacao.Styles.Add(new FluentTheme());
        // The view and its model are resolved separately and joined through DataContext, which the
        // screen's bindings read.
        var controle = (Control)provedor.GetRequiredService(tela.Tela);
        controle.DataContext = provedor.GetRequiredService(tela.Modelo);
        // 1280 by 800 and not resizable, matching the fixed size of the screen's grid.
        janela = new Window { Width = 1280, Height = 800, CanResize = false, Title = args[0], Content = controle };
        ((IClassicDesktopStyleApplicationLifetime)aplicacao.ApplicationLifetime!).MainWindow = janela;
    })
    .StartWithClassicDesktopLifetime(args);
