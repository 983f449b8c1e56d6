// Stand-in for the maker's whole-number text box (see NumericTextBox).
using System.Globalization;
using Avalonia;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;

public class IntegerNumericTextBox : NumericTextBox
{
    public static readonly StyledProperty<int?> ValorNumericoProperty =
        AvaloniaProperty.Register<IntegerNumericTextBox, int?>(nameof(ValorNumerico), defaultBindingMode: BindingMode.TwoWay);

    public int? ValorNumerico { get => GetValue(ValorNumericoProperty); set => SetValue(ValorNumericoProperty, value); }

    protected override string Padrao => @"\d*";

    protected override AvaloniaProperty PropriedadeValor => ValorNumericoProperty;

    protected override object? Converter(string texto) =>
        int.TryParse(texto, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out var valor) ? valor : null;

    protected override string Formatar(object? valor) => (valor as int?)?.ToString(CultureInfo.InvariantCulture) ?? string.Empty;
}
