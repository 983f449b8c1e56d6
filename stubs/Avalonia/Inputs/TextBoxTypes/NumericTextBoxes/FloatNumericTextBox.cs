// Stand-in for the maker's decimal text box (see NumericTextBox): one '.' or ',' separator.
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class FloatNumericTextBox : NumericTextBox
{
    public static readonly StyledProperty<double?> ValorNumericoProperty =
        AvaloniaProperty.Register<FloatNumericTextBox, double?>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);

    public double? ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    protected override string Padrao => @"\d*([.,]\d*)?";

    protected override AvaloniaProperty PropriedadeValor => ValorNumericoProperty;

    protected override object? Converter(string texto) =>
        double.TryParse(texto.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var valor) ? valor : null;

    protected override string Formatar(object? valor) => (valor as double?)?.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
}
