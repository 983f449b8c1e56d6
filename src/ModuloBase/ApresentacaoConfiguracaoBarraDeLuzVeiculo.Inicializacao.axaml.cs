namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo, IdentidadeTipoControladorNavegacao>
{
    /// <summary>
    /// Code-behind for the XAML error popup; the generic base supplies the presentation model and
    /// navigation identity. The markup brings the error pop-up's template; the other two are
    /// registered here under the keys the dialog hosts read, then the screen is built in code.
    /// </summary>
    private void InitializeInternalComponent()
    {
        // Loads the markup, which holds the error popup template (PopUpErro) among the resources.
        AvaloniaXamlLoader.Load(this);
        Resources["PopUpSalvar"] = CriarTemplatePopUpSucesso();
        Resources["PopUpNaoSalvo"] = new FuncDataTemplate<object>((_, _) => CriarAvisoConfiguracoesNaoSalvas());
        InitializeComponent();
    }
}
