/*
 * Avalonia user control that, when loaded, gives its presentation model the open-dialog commands
 * of its save and error popups.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoVeiculoVeiculo : UserControl<ModeloApresentacaoConfiguracaoVeiculoGuia, Void, Void>
{
    public ApresentacaoConfiguracaoVeiculoVeiculo()
    {
        InitializeComponent(true);
    }

    protected override void OnLoaded(Avalonia.Interactivity.RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // Runs after base.OnLoaded; every load reassigns both model properties to the popups'
        // current commands.
        ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
    }
}
