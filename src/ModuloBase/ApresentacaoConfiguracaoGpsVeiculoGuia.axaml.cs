/*
 * Avalonia view that loads its XAML layout, binds named header, dialog and button elements to
 * fields, and once loaded gives its presentation model the commands that open the save and error
 * dialogs.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

public class ApresentacaoConfiguracaoGpsVeiculoGuia : UserControl<
    ModeloApresentacaoConfiguracaoGpsVeiculoGuia,
    Void,
    Void>
{
    internal VHeader BarraStatus;
    internal DialogHost SalvarPopUp;
    internal DialogHost ErroPopUp;
    internal VButton VoltarButton;
    internal VButton BotaoSalvar;

    public ApresentacaoConfiguracaoGpsVeiculoGuia()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // Both dialog hosts must have been found by InitializeComponent, because their commands
        // are read here.
        ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
    }

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
            AvaloniaXamlLoader.Load(this);

        var ns = this.FindNameScope();
        BarraStatus = ns?.Find<VHeader>("BarraStatus");
        SalvarPopUp = ns?.Find<DialogHost>("SalvarPopUp");
        ErroPopUp = ns?.Find<DialogHost>("ErroPopUp");
        VoltarButton = ns?.Find<VButton>("VoltarButton");
        BotaoSalvar = ns?.Find<VButton>("BotaoSalvar");
    }
}
