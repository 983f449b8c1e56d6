using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input.TextInput;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using RelativePoint = Avalonia.RelativePoint;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Assets;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

public class ApresentacaoConfiguracaoGpsVeiculoGuia : UserControl<
    ModeloApresentacaoConfiguracaoGpsVeiculoGuia,
    Void,
    Void>
{
    /// <summary>
    /// Set by InitializeComponent; each stays null if no name scope is found or the name is absent
    /// from it.
    /// </summary>
    internal Solribex.Apresentacao.Avalonia.Headers.VHeader BarraStatus;
    internal Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost SalvarPopUp;
    internal Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost ErroPopUp;
    internal Solribex.Apresentacao.Avalonia.Buttons.VButton VoltarButton;
    internal Solribex.Apresentacao.Avalonia.Buttons.VButton BotaoSalvar;

    public ApresentacaoConfiguracaoGpsVeiculoGuia()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // Gives the view model the open commands of both dialog hosts, so it can report a save's
        // success or failure; the close buttons in the XAML bind to the same hosts by name.
        ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
    }

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);

        var ns = this.FindNameScope();
        BarraStatus = ns?.Find<Solribex.Apresentacao.Avalonia.Headers.VHeader>("BarraStatus");
        SalvarPopUp = ns?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("SalvarPopUp");
        ErroPopUp = ns?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("ErroPopUp");
        VoltarButton = ns?.Find<Solribex.Apresentacao.Avalonia.Buttons.VButton>("VoltarButton");
        BotaoSalvar = ns?.Find<Solribex.Apresentacao.Avalonia.Buttons.VButton>("BotaoSalvar");
    }
}
