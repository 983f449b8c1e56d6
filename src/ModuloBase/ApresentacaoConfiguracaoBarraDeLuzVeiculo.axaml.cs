/*
 * Wires the vehicle light-bar configuration view to its presentation model. On load it passes the
 * save and error popups' open commands to the model. Back either opens PopUpNaoSalvo when
 * PodeSalvar is true or runs ComandoVoltar; save closes that popup, then runs ComandoSalvar.
 */
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<
    ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo,
    IdentidadeTipoControladorNavegacao
>
{
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // The model can only open these popups after the control has loaded.
        ModeloApresentacao.ShowPopUpSalvar = SalvarPopUp.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpErro = ErroPopUp.OpenDialogCommand;
    }

    private void ButtonVoltar_OnClick(object? sender, RoutedEventArgs e)
    {
        if (ModeloApresentacao.PodeSalvar)
            PopUpNaoSalvo.OpenDialogCommand.Execute(null);
        else
            ModeloApresentacao.ComandoVoltar.Execute(null);
    }

    private void ButtonSalvar_OnClick(object? sender, RoutedEventArgs e)
    {
        // Closing PopUpNaoSalvo first keeps that prompt from staying open over the save.
        PopUpNaoSalvo.CloseDialogCommand.Execute(null);
        ModeloApresentacao.ComandoSalvar.Execute(null);
    }
}
