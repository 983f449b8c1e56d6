/*
 * Builds each screen from the real dependency registrations, plus a navigation service and a
 * settings-data service bound to this object. It shows the screen in a headless Avalonia window
 * and imitates mouse clicks and typing on it. Every action ends with Atualizar, so the dispatcher
 * and layout have settled before a test reads controls or texts.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.DependencyInversion;
using Solribex.Maquina.ServicoDados;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Tests;

/// <summary>
/// Plays the host terminal as the example does, and a user's hands on the screen it shows.
/// </summary>
internal sealed class Terminal
{
    /// <summary>
    /// A fresh GUID-named temporary folder per instance keeps each test's settings file apart,
    /// unless a test copies Arquivo into another Terminal.
    /// </summary>
    public string Arquivo { get; set; } = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "configuracoes.json");

    public int Voltas { get; private set; }

    public Window Janela { get; private set; } = null!;

    public Control Tela => (Control)Janela.Content!;

    public ServiceProvider Container()
    {
        var servicos = new ServiceCollection();
        new ControladorVeiculoApresentacaoContainerRegistration().Register(servicos);
        // The navigation callback counts into Voltas, which the tests read as the number of times
        // the screen was left.
        servicos.AddSingleton(new ServicoNavegacao(() => Voltas++));
        servicos.AddSingleton(new ServicoDadosConfiguracao(Arquivo));
        return servicos.BuildServiceProvider();
    }

    public Terminal Abrir(Type tela, Type modelo)
    {
        var provedor = Container();
        var controle = (Control)provedor.GetRequiredService(tela);
        controle.DataContext = provedor.GetRequiredService(modelo);
        Janela = new Window { Width = 1280, Height = 800, Content = controle };
        Janela.Show();
        Atualizar();
        return this;
    }

    public void Clicar(Control alvo)
    {
        var ponto = alvo.TranslatePoint(new Point(alvo.Bounds.Width / 2, alvo.Bounds.Height / 2), Janela)!.Value;
        Janela.MouseDown(ponto, MouseButton.Left);
        Janela.MouseUp(ponto, MouseButton.Left);
        Atualizar();
    }

    public void Clicar(string texto, Control? dentro = null) =>
        Clicar((dentro ?? Tela).GetVisualDescendants().OfType<Button>().Last(botao => botao.Content as string == texto));

    public TextBox Campo(int indice = 0) => Tela.GetVisualDescendants().OfType<TextBox>().ElementAt(indice);

    public void Digitar(string texto, int campo = 0)
    {
        Clicar(Campo(campo));
        // Selecting all makes the typed keys replace the current text, and sending one key at a
        // time lets the field's input filtering act on each character.
        Campo(campo).SelectAll();
        foreach (var letra in texto)
            Janela.KeyTextInput(letra.ToString());
        Atualizar();
    }

    public Button Botao(string texto) =>
        Tela.GetVisualDescendants().OfType<Button>().First(botao => botao.Content as string == texto);

    public DialogHost PopUp(string nome) => Tela.FindControl<DialogHost>(nome)!;

    public static IEnumerable<string> Textos(Control raiz) =>
        raiz.GetVisualDescendants().OfType<TextBlock>().Select(bloco => bloco.Inlines?.Text ?? bloco.Text ?? string.Empty);

    private void Atualizar()
    {
        Dispatcher.UIThread.RunJobs();
        Janela.UpdateLayout();
        Dispatcher.UIThread.RunJobs();
    }
}
