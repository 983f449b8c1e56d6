namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo, IdentidadeTipoControladorNavegacao, Void>
{
    /// <summary>
    /// Code-behind for the XAML error popup; the generic base supplies the presentation model and
    /// navigation identity, and the view has no logic of its own.
    /// </summary>
    public ApresentacaoConfiguracaoBarraDeLuzVeiculo()
    {
        // Builds the visual tree from the markup; controls declared there are not available until
        // this runs.
        AvaloniaXamlLoader.Load(this);
    }
}
