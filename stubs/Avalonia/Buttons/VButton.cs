// Stand-in for the maker's button: each V* look property is handed to the nearest Avalonia property
// (pressed colours to the Fluent theme's resources).
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

public class VButton : Button
{
    public VButton() => HorizontalAlignment = HorizontalAlignment.Center;

    public string? VText { get => Content as string; set => Content = value; }
    public CornerRadius VCornerRadius { get => CornerRadius; set => CornerRadius = value; }
    public IBrush? VNormalBackground { get => Background; set => Background = value; }
    public IBrush? VNormalForeground { get => Foreground; set => Foreground = value; }
    public IBrush? VNormalBorderBrush { get => BorderBrush; set => BorderBrush = value; }
    public IBrush? VPressedBackground { set => Resources["ButtonBackgroundPressed"] = value; }
    public IBrush? VPressedForeground { set => Resources["ButtonForegroundPressed"] = value; }
    public Thickness VBorderThickness { get => BorderThickness; set => BorderThickness = value; }
    public double VFontSize { get => FontSize; set => FontSize = value; }
    public FontWeight VFontWeight { get => FontWeight; set => FontWeight = value; }
    public HorizontalAlignment VTextHorizontalAlignment { get => HorizontalContentAlignment; set => HorizontalContentAlignment = value; }
    public VerticalAlignment VTextVerticalAlignment { get => VerticalContentAlignment; set => VerticalContentAlignment = value; }

    protected override Type StyleKeyOverride => typeof(Button);
}
