/*
 * Builds, in code rather than markup, the visual tree of a success pop-up for this screen: a
 * blurred, semi-transparent backdrop the size of the grid with a rounded card laid over it. The
 * card holds a title, a message and a close button. CriarTemplatePopUpSucesso wraps the builder in
 * a data template, so each time the template is applied a new tree is built. The close button
 * finds its dialog through an element-name binding, so it depends on this control's name scope.
 */
namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using ModeloApresentacao.Assets;
using ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Apresentacao.Avalonia.Buttons;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo, IdentidadeTipoControladorNavegacao>
{
    public ApresentacaoConfiguracaoBarraDeLuzVeiculo()
    {
        InitializeInternalComponent();
    }

    /// <summary>
    /// Parses the fixed path data into a new StreamGeometry on every call. Nothing is cached, so
    /// callers that need it repeatedly each get a separate instance.
    /// </summary>
    private static Geometry CriarIconeCodigo()
    {
        return StreamGeometry.Parse("M21.375,50C20.53125,50 19.78125,49.71875 19.21875,49.15625L1.21875,31.15625C0,30.03125 0,28.0625 1.21875,26.9375L19.21875,8.9375C20.34375,7.71875 22.3125,7.71875 23.4375,8.9375C24.65625,10.0625 24.65625,12.03125 23.4375,13.15625L7.59375,29L23.4375,44.9375C24.65625,46.0625 24.65625,48.03125 23.4375,49.15625C22.875,49.71875 22.125,50 21.375,50z M39.375,50C38.53125,50 37.78125,49.71875 37.21875,49.15625C36,48.03125 36,46.0625 37.21875,44.9375L53.0625,29L37.21875,13.15625C36,12.03125 36,10.0625 37.21875,8.9375C38.34375,7.71875 40.3125,7.71875 41.4375,8.9375L59.4375,26.9375C60.65625,28.0625 60.65625,30.03125 59.4375,31.15625L41.4375,49.15625C40.875,49.71875 40.125,50 39.375,50z");
    }

    /// <summary>
    /// Both template arguments are discarded, so the pop-up is the same for whatever data it is
    /// applied to. Each application builds a fresh control tree, and no control is shared between
    /// uses.
    /// </summary>
    private FuncDataTemplate<object> CriarTemplatePopUpSucesso()
    {
        return new FuncDataTemplate<object>((_, _) => CriarConteudoPopUpSucesso());
    }

    private Control CriarConteudoPopUpSucesso()
    {
        // The backdrop is sized exactly like the grid below (1280 by 800), so together with the
        // 0.8 opacity and radius-30 blur it covers the whole pop-up area behind the card.
        var fundo = new Border
        {
            Background = new ImmutableSolidColorBrush(0xFF132E41),
            Effect = new BlurEffect { Radius = 30 },
            Height = 800,
            Opacity = 0.8,
            Width = 1280
        };

        var titulo = new TextBlock
        {
            FontSize = 38,
            FontWeight = FontWeight.SemiBold,
            Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 24, 0, 24),
            Text = StringsVeiculo.Sucesso
        };

        var mensagem = new TextBlock
        {
            FontSize = 24,
            Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 0, 0, 24),
            Text = StringsVeiculo.AsConfigsAppForamSalvas
        };

        var botaoFechar = new VButton();
        // The close command is bound by element name, looked up in this screen's name scope, so an
        // element named "SalvarPopUp" must be registered there. Its DialogHost's close-dialog command
        // is what dismisses the dialog.
        botaoFechar.Bind(Button.CommandProperty, new Binding
        {
            ElementName = "SalvarPopUp",
            NameScope = new System.WeakReference<INameScope>(NameScope.GetNameScope(this)!),
            Path = DialogHost.CloseDialogCommandProperty.Name
        });
        // The remaining settings only style the button. The pressed brushes give a darker
        // background while keeping the same foreground as the normal state.
        botaoFechar.Height = 70;
        botaoFechar.VCornerRadius = new CornerRadius(8);
        botaoFechar.VNormalBackground = new ImmutableSolidColorBrush(0xFF5CC4E6);
        botaoFechar.VNormalForeground = new ImmutableSolidColorBrush(0xFF000000);
        botaoFechar.VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB);
        botaoFechar.VPressedForeground = new ImmutableSolidColorBrush(0xFF000000);
        botaoFechar.VText = StringsVeiculo.Fechar;
        botaoFechar.VTextHorizontalAlignment = HorizontalAlignment.Center;
        botaoFechar.VTextVerticalAlignment = VerticalAlignment.Center;
        botaoFechar.Width = 350;

        // Children are stacked top to bottom in insertion order, so the title comes first, then
        // the message, then the button.
        var conteudo = new StackPanel();
        conteudo.Children.Add(titulo);
        conteudo.Children.Add(mensagem);
        conteudo.Children.Add(botaoFechar);

        var cartao = new Border
        {
            Background = new ImmutableSolidColorBrush(0xFF101010),
            CornerRadius = new CornerRadius(12),
            Height = 257,
            Width = 860,
            Child = conteudo
        };

        // Grid children without row or column settings share one cell and are drawn in insertion
        // order. Adding the backdrop before the card keeps the card on top.
        var grade = new Grid
        {
            Height = 800,
            Width = 1280
        };
        grade.Children.Add(fundo);
        grade.Children.Add(cartao);

        return grade;
    }
}
