// Stand-in for the maker's screen header: the title on the left and the logo button on the right;
// each V* look property is handed to the nearest Avalonia property.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Headers;

public class VHeader : Border
{
    public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty =
        AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));

    private readonly TextBlock texto = new() { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(24, 0) };
    private readonly PathIcon icone = new();
    private readonly Button botao = new();
    private readonly StackPanel icones = new() { HorizontalAlignment = HorizontalAlignment.Right };

    public VHeader()
    {
        botao.Content = icone;
        icones.Children.Add(botao);
        DockPanel.SetDock(icones, Dock.Right);
        Child = new DockPanel { Children = { icones, texto } };
        icone.Bind(PathIcon.DataProperty, this.GetObservable(VButtonIconTwoProperty));
    }

    public Geometry? VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
    public IBrush? VButtonIconTwoForeground { get => icone.Foreground; set => icone.Foreground = value; }
    public VerticalAlignment VButtonIconOneVerticalAlignment { get => botao.VerticalAlignment; set => botao.VerticalAlignment = value; }
    public IBrush? VButtonNormalBackground { get => botao.Background; set => botao.Background = value; }
    public IBrush? VButtonPressedBackground { set => botao.Resources["ButtonBackgroundPressed"] = value; }
    public double VButtonSolribexHeight { get => botao.Height; set => botao.Height = value; }
    public double VIconsPartWidth { get => icones.Width; set => icones.Width = value; }
    public string? VFirstText { get => texto.Text; set => texto.Text = value; }
    public IBrush? VFirstTextForeground { get => texto.Foreground; set => texto.Foreground = value; }
    public bool VIsFirstTextVisible { get => texto.IsVisible; set => texto.IsVisible = value; }
    public bool VIsSecondTextVisible { get; set; }
    public IBrush? VHeaderBackground { get => Background; set => Background = value; }
    public double VHeaderHeight { get => Height; set => Height = value; }
    public double VTextsFontSize { get => texto.FontSize; set => texto.FontSize = value; }
    public FontWeight VTextsFontWeight { get => texto.FontWeight; set => texto.FontWeight = value; }
    public IBrush? VTextsForeground { get => texto.Foreground; set => texto.Foreground = value; }
    public double VTextsWidth { get => texto.Width; set => texto.Width = value; }
}
