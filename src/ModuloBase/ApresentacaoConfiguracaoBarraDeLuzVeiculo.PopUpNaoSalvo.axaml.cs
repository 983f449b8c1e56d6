/*
 * Builds, entirely in code, a full-screen overlay that warns that the settings were not saved. A
 * blurred, dimmed backdrop fills the screen, and a dark rounded box with a title, a message and
 * two buttons sits on top of it. The Close button runs the enclosing control's close command
 * through a binding, while the Save button runs this class's ButtonSalvar_OnClick handler. The
 * method only returns the grid; the caller decides where it goes.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Assets;
namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;
public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo, IdentidadeTipoControladorNavegacao>
{
    /// <summary>
    /// Grid children draw in the order they are added, so the backdrop goes in first and the box is
    /// painted over it. Both the grid and the backdrop are 1280 by 800, so the backdrop covers the
    /// whole grid.
    /// </summary>
    private Grid CriarAvisoConfiguracoesNaoSalvas()
    {
        // Opacity takes a value from 0 to 1; at 0.8 the backdrop dims what lies behind it rather
        // than hiding it.
        var fundo = new Border
        {
            Background = new ImmutableSolidColorBrush(0xFF132E41),
            Effect = new BlurEffect { Radius = 30 },
            Height = 800,
            Opacity = 0.8,
            Width = 1280
        };

        // The title has 24 units of space above and below it, which separates it from the message
        // line.
        var titulo = new TextBlock
        {
            FontSize = 38,
            FontWeight = FontWeight.SemiBold,
            Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 24, 0, 24),
            Text = StringsVeiculo.Aviso
        };

        var mensagem = new TextBlock
        {
            FontSize = 24,
            Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 0, 0, 24),
            Text = StringsVeiculo.AsConfigNaoForamSalvas
        };

        // Both buttons share the same size and colours. Two 350-wide buttons plus 20 of spacing
        // make 720, which fits inside the 860-wide box and leaves 70 on each side once centred.
        var botaoFechar = new VButton
        {
            Height = 70,
            VCornerRadius = new CornerRadius(8),
            VNormalBackground = new ImmutableSolidColorBrush(0xFF5CC4E6),
            VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
            VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
            VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
            VText = StringsVeiculo.Fechar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            Width = 350
        };
        // FindAncestor searches upward from the button to the nearest
        // ApresentacaoConfiguracaoBarraDeLuzVeiculo and reads ModeloApresentacao.ComandoFechar
        // from it. This only resolves once the grid is placed under such a control; until then the
        // command stays unset.
        botaoFechar.Bind(Button.CommandProperty, new Binding("ModeloApresentacao.ComandoFechar")
        {
            RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor)
            {
                AncestorType = typeof(ApresentacaoConfiguracaoBarraDeLuzVeiculo)
            }
        });

        var botaoSalvar = new VButton
        {
            Height = 70,
            VCornerRadius = new CornerRadius(8),
            VNormalBackground = new ImmutableSolidColorBrush(0xFF5CC4E6),
            VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
            VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
            VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
            VText = StringsVeiculo.Salvar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            Width = 350
        };
        // Save uses a Click handler on this instance rather than a command binding, so its logic
        // lives in this class's code-behind.
        botaoSalvar.Click += ButtonSalvar_OnClick;

        var botoes = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Orientation = Orientation.Horizontal,
            Spacing = 20,
            Children = { botaoFechar, botaoSalvar }
        };

        // The box has a fixed size inside the larger grid cell, so it sits centred over the
        // backdrop. Its children stack vertically in the order title, message, buttons.
        var caixa = new Border
        {
            Background = new ImmutableSolidColorBrush(0xFF101010),
            CornerRadius = new CornerRadius(12),
            Height = 257,
            Width = 860,
            Child = new StackPanel
            {
                Children = { titulo, mensagem, botoes }
            }
        };

        return new Grid
        {
            Height = 800,
            Width = 1280,
            Children = { fundo, caixa }
        };
    }
}
