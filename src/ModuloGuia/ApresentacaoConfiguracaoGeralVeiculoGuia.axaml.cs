/*
 * Avalonia view that, once loaded, gives its view model the open commands of its save and error
 * pop-ups, so the model can raise those dialogs itself.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloGuia;

public partial class ApresentacaoConfiguracaoGeralVeiculoGuia : UserControl<ModeloApresentacaoConfiguracaoGeralVeiculoGuia, Void, Void>
{
    public ApresentacaoConfiguracaoGeralVeiculoGuia()
    {
        InitializeComponent(true);
    }

    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // This runs on every load and overwrites the previous value, so the model always holds
        // this view's current pop-up commands.
        ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
    }
}
