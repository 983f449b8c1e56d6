/*
 * Builds the light-bar settings screen for the vehicle entirely in code, as a fixed 1280x800 grid
 * scaled by a Viewbox, with a header, a bar picture with its measurements, two numeric entry
 * boxes, a sensitivity legend, back and save buttons, and three dialog hosts. InitializeComponent
 * assembles the tree through the static Criar helpers and stores the header and dialog hosts in
 * fields. IniciarApresentacao then hands the three dialog hosts to the inherited pop-up
 * properties, so it relies on InitializeComponent having run first. Data flows through bindings
 * resolved against the DataContext: DistanciaEntreLeds, RealinhamentoAuto, ComandoSalvar and
 * PodeSalvar. EstaColetandoDados reports readiness by checking the loaded state and the view
 * model's pawn objects.
 */
namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;

using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Input.TextInput;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Media.Immutable;
using Avalonia.Platform;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericTextBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Assets;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;

public partial class ApresentacaoConfiguracaoBarraDeLuzVeiculo : UserControl<
    ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo,
    IdentidadeTipoControladorNavegacao>
{
    /// <summary>
    /// The avares scheme reads resources embedded in the named assembly; CarregarImagem appends a
    /// file name to this prefix, so the trailing slash is required.
    /// </summary>
    private const string CaminhoAssets = "avares://Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao/Assets/";

    /// <summary>
    /// One immutable brush is shared by every light-blue text block, so it is created once instead
    /// of per control.
    /// </summary>
    private static readonly IBrush CorAzulClaro = new ImmutableSolidColorBrush(0xFF5DE4FF);

    /// <summary>
    /// These four fields are filled only by InitializeComponent and also registered in its
    /// NameScope under the same names.
    /// </summary>
    private VHeader BarraStatus;
    private DialogHost SalvarPopUp;
    private DialogHost PopUpNaoSalvo;
    private DialogHost ErroPopUp;

    protected override void IniciarApresentacao()
    {
        // Without a view model, nothing is wired up and the inherited pop-up properties keep
        // whatever values they already had.
        if (VModel is null)
        {
            return;
        }

        // The fields are null until InitializeComponent has built the dialog hosts, so calling
        // this method earlier would assign nulls.
        PopUpVoltar = PopUpNaoSalvo;
        PopUpSalvamento = SalvarPopUp;
        PopUpSalvamentoErro = ErroPopUp;
    }

    protected override bool EstaColetandoDados(out string mensagemErro)
    {
        // The message is never filled; every path leaves it at default, and failure is signalled
        // only by the false return.
        mensagemErro = default;
        if (!IsLoaded)
        {
            return false;
        }

        if (VModel is null)
        {
            return false;
        }

        // All three pawn objects must exist before the screen counts as collecting data; any one
        // of them missing returns false.
        if (VModel.EditarMedidaLeds.MedidaLedsPawn is null)
        {
            return false;
        }

        if (VModel.EditarMedidaTemporal.MedidaTemporalPawn is null)
        {
            return false;
        }

        if (VModel.EditarMedidaTemporal.AlinhamentoAutoPawn is null)
        {
            return false;
        }

        return true;
    }

    private void InitializeComponent()
    {
        var gradePrincipal = new Grid
        {
            Background = new ImmutableSolidColorBrush(0xFF040404),
            Height = 800,
            Width = 1280,
            RowDefinitions = new RowDefinitions
            {
                new RowDefinition(new GridLength(64, GridUnitType.Pixel)),
                new RowDefinition(new GridLength(1, GridUnitType.Star)),
            },
        };

        BarraStatus = new VHeader
        {
            Name = "BarraStatus",
            VButtonIconOneVerticalAlignment = VerticalAlignment.Center,
            VButtonIconTwoForeground = new ImmutableSolidColorBrush(0xFFFC1D2F),
            VButtonNormalBackground = new ImmutableSolidColorBrush(0x00FFFFFF),
            VButtonPressedBackground = new ImmutableSolidColorBrush(0x00FFFFFF),
            VButtonSolribexHeight = 50,
            VFirstText = StringsVeiculo.BarraDeLuz,
            VFirstTextForeground = new ImmutableSolidColorBrush(0xFF5CC4E6),
            VHeaderBackground = new ImmutableSolidColorBrush(0xFF000000),
            VHeaderHeight = 64,
            VIconsPartWidth = 264,
            VIsFirstTextVisible = true,
            VIsSecondTextVisible = true,
            VTextsFontSize = 32,
            VTextsFontWeight = FontWeight.SemiBold,
            VTextsForeground = new ImmutableSolidColorBrush(0xFF5CC4E6),
            VTextsWidth = 767,
            VerticalAlignment = VerticalAlignment.Top,
        };
        BarraStatus.Bind(VHeader.VButtonIconTwoProperty, BarraStatus.GetResourceObservable("nameSolribex"));
        Grid.SetRow(BarraStatus, 0);
        gradePrincipal.Children.Add(BarraStatus);

        gradePrincipal.Children.Add(CriarPainelBarra());
        gradePrincipal.Children.Add(CriarPainelSensibilidade());

        SalvarPopUp = CriarPopUp("SalvarPopUp", "PopUpSalvar");
        gradePrincipal.Children.Add(SalvarPopUp);

        PopUpNaoSalvo = CriarPopUp("PopUpNaoSalvo", "PopUpNaoSalvo");
        gradePrincipal.Children.Add(PopUpNaoSalvo);

        ErroPopUp = CriarPopUp("ErroPopUp", "PopUpErro");
        gradePrincipal.Children.Add(ErroPopUp);

        var botaoVoltar = new VButton
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            VText = StringsVeiculo.Voltar,
            VerticalAlignment = VerticalAlignment.Bottom,
        };
        botaoVoltar.Classes.Add("Navegacao");
        botaoVoltar.Click += ButtonVoltar_OnClick;
        Grid.SetRow(botaoVoltar, 1);
        gradePrincipal.Children.Add(botaoVoltar);

        var botaoSalvar = new VButton
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            VText = StringsVeiculo.Salvar,
            VerticalAlignment = VerticalAlignment.Bottom,
        };
        botaoSalvar.Classes.Add("NavegacaoAzul");
        botaoSalvar.Bind(Button.CommandProperty, new Binding("ComandoSalvar"));
        botaoSalvar.Bind(InputElement.IsEnabledProperty, new Binding("PodeSalvar"));
        Grid.SetRow(botaoSalvar, 1);
        gradePrincipal.Children.Add(botaoSalvar);

        Content = new Viewbox { Child = gradePrincipal };

        var escopo = new NameScope();
        escopo.Register("BarraStatus", BarraStatus);
        escopo.Register("SalvarPopUp", SalvarPopUp);
        escopo.Register("PopUpNaoSalvo", PopUpNaoSalvo);
        escopo.Register("ErroPopUp", ErroPopUp);
        NameScope.SetNameScope(this, escopo);
        escopo.Complete();
    }

    private static StackPanel CriarPainelBarra()
    {
        var painel = new StackPanel();
        Grid.SetRow(painel, 1);

        painel.Children.Add(new Image
        {
            Height = 220,
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 54, 0, 0),
            Source = CarregarImagem("BarraDeLuz2.png"),
            VerticalAlignment = VerticalAlignment.Top,
            Width = 717,
        });

        // The negative top margin of 40 pulls the measurement row up so that it overlaps the lower
        // part of the 220-high bar image.
        var gradeMedidas = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, -40, 0, 0),
            Width = 310,
        };
        // The left and right labels both show DistanciaEntreLeds followed by cm, around a fixed 0
        // in the centre.
        gradeMedidas.Children.Add(CriarTextoMedidaCm(HorizontalAlignment.Left));
        gradeMedidas.Children.Add(new TextBlock
        {
            FontSize = 32,
            FontWeight = FontWeight.SemiBold,
            Foreground = CorAzulClaro,
            HorizontalAlignment = HorizontalAlignment.Center,
            Text = "0",
            TextAlignment = TextAlignment.Center,
        });
        gradeMedidas.Children.Add(CriarTextoMedidaCm(HorizontalAlignment.Right));
        painel.Children.Add(gradeMedidas);

        var painelDivisores = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 25, 0, 25),
            Orientation = Orientation.Horizontal,
        };
        // The two 250-wide bottom borders use mirrored start and end points, so their fades point
        // in opposite directions and meet in the middle.
        var divisorEsquerdo = CriarBordaGradiente(new Thickness(0, 0, 0, 3), new RelativePoint(0, 1, RelativeUnit.Relative), new RelativePoint(1, 0, RelativeUnit.Relative));
        divisorEsquerdo.Width = 250;
        painelDivisores.Children.Add(divisorEsquerdo);
        var divisorDireito = CriarBordaGradiente(new Thickness(0, 0, 0, 3), new RelativePoint(1, 0, RelativeUnit.Relative), new RelativePoint(0, 1, RelativeUnit.Relative));
        divisorDireito.Width = 250;
        painelDivisores.Children.Add(divisorDireito);
        painel.Children.Add(painelDivisores);

        painel.Children.Add(new TextBlock
        {
            FontSize = 32,
            FontWeight = FontWeight.SemiBold,
            Foreground = CorAzulClaro,
            HorizontalAlignment = HorizontalAlignment.Center,
            Text = StringsVeiculo.ConfiguracaoDaBarra,
            TextAlignment = TextAlignment.Center,
        });

        // Two fixed 481-pixel columns add up to the 962 grid width; row 0 holds the labels and row
        // 1 holds the entry boxes.
        var gradeCampos = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions
            {
                new ColumnDefinition(new GridLength(481, GridUnitType.Pixel)),
                new ColumnDefinition(new GridLength(481, GridUnitType.Pixel)),
            },
            Margin = new Thickness(0, 32, 0, 0),
            RowDefinitions = new RowDefinitions
            {
                new RowDefinition(new GridLength(63, GridUnitType.Pixel)),
                new RowDefinition(new GridLength(67, GridUnitType.Pixel)),
            },
            Width = 962,
        };

        gradeCampos.Children.Add(CriarRotuloCampo(StringsVeiculo.DistanciaEntreLedsCm, 0, HorizontalAlignment.Left));
        gradeCampos.Children.Add(CriarCaixaNumerica(0, HorizontalAlignment.Left, "DistanciaEntreLeds"));

        // The vertical separator sits on the right edge of column 0 and spans both rows; its two
        // 65-high halves fade in mirrored directions.
        var painelSeparadores = new StackPanel { HorizontalAlignment = HorizontalAlignment.Right };
        Grid.SetColumn(painelSeparadores, 0);
        Grid.SetRow(painelSeparadores, 0);
        Grid.SetRowSpan(painelSeparadores, 2);
        var separadorSuperior = CriarBordaGradiente(new Thickness(0, 0, 3, 0), new RelativePoint(1, 0, RelativeUnit.Relative), new RelativePoint(0, 1, RelativeUnit.Relative));
        separadorSuperior.Height = 65;
        painelSeparadores.Children.Add(separadorSuperior);
        var separadorInferior = CriarBordaGradiente(new Thickness(0, 0, 3, 0), new RelativePoint(0, 1, RelativeUnit.Relative), new RelativePoint(1, 0, RelativeUnit.Relative));
        separadorInferior.Height = 65;
        painelSeparadores.Children.Add(separadorInferior);
        gradeCampos.Children.Add(painelSeparadores);

        gradeCampos.Children.Add(CriarRotuloCampo(StringsVeiculo.RealinhamentoAutoCM, 1, HorizontalAlignment.Right));
        gradeCampos.Children.Add(CriarCaixaNumerica(1, HorizontalAlignment.Right, "RealinhamentoAuto"));

        painel.Children.Add(gradeCampos);
        return painel;
    }

    private static StackPanel CriarPainelSensibilidade()
    {
        // The left margin of 48 and top margin of 158 place this legend beside the bar panel in
        // the same row, since both panels sit in row 1.
        var painel = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            Margin = new Thickness(48, 158, 0, 0),
            Spacing = 16,
        };
        Grid.SetRow(painel, 1);

        painel.Children.Add(new TextBlock
        {
            FontSize = 22,
            FontWeight = FontWeight.SemiBold,
            Foreground = CorAzulClaro,
            HorizontalAlignment = HorizontalAlignment.Center,
            Text = StringsVeiculo.SensibilidadeDaBarra,
            TextAlignment = TextAlignment.Center,
        });
        painel.Children.Add(CriarLegenda("Alinhado.png", StringsVeiculo.Alinhado));
        painel.Children.Add(CriarLegenda("Desalinhado.png", StringsVeiculo.Desalinhado));
        return painel;
    }

    private static StackPanel CriarLegenda(string imagem, string texto)
    {
        var legenda = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 16,
        };
        legenda.Children.Add(new Image
        {
            Height = 16,
            Source = CarregarImagem(imagem),
            Width = 78,
        });
        legenda.Children.Add(new TextBlock
        {
            FontSize = 22,
            FontWeight = FontWeight.SemiBold,
            Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
            HorizontalAlignment = HorizontalAlignment.Center,
            Text = texto,
            TextAlignment = TextAlignment.Center,
        });
        return legenda;
    }

    private static TextBlock CriarTextoMedidaCm(HorizontalAlignment alinhamento)
    {
        // The Run binds to DistanciaEntreLeds on the DataContext, so the text updates as the entry
        // box changes that property.
        var valor = new Run();
        valor.Bind(Run.TextProperty, new Binding("DistanciaEntreLeds"));

        return new TextBlock
        {
            FontSize = 32,
            FontWeight = FontWeight.SemiBold,
            Foreground = CorAzulClaro,
            HorizontalAlignment = alinhamento,
            TextAlignment = TextAlignment.Center,
            Inlines = new InlineCollection { valor, " ", new Run("cm") },
        };
    }

    private static TextBlock CriarRotuloCampo(string texto, int coluna, HorizontalAlignment alinhamento)
    {
        var rotulo = new TextBlock
        {
            FontSize = 32,
            FontWeight = FontWeight.SemiBold,
            Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
            HorizontalAlignment = alinhamento,
            Text = texto,
        };
        Grid.SetColumn(rotulo, coluna);
        Grid.SetRow(rotulo, 0);
        return rotulo;
    }

    private static IntegerNumericTextBox CriarCaixaNumerica(int coluna, HorizontalAlignment alinhamento, string caminho)
    {
        // The box allows at most three characters and no negative sign, with the same fixed size
        // and colours for both input columns.
        var caixa = new IntegerNumericTextBox
        {
            HorizontalAlignment = alinhamento,
            VAcceptNegative = false,
            VBorderBrush = new ImmutableSolidColorBrush(0xFF43B6DB),
            VBorderBrushFocus = new ImmutableSolidColorBrush(0xFF9DFDFF),
            VBorderThickness = new Thickness(4),
            VBorderThicknessFocus = new Thickness(4),
            VContentFontSize = 32,
            VCornerRadius = new CornerRadius(14),
            VHeight = 67,
            VIsDescriptionVisible = false,
            VMaxLength = 3,
            VTextBoxPadding = new Thickness(0),
            VTextBoxTextAlignment = TextAlignment.Center,
            VTextFontSize = 32,
            VTextForeground = new ImmutableSolidColorBrush(0xFFFFFFFF),
            VTextForegroundFocus = new ImmutableSolidColorBrush(0xFFFFFFFF),
            VTextWatermark = StringsVeiculo.InsiraOValor,
            VWidth = 393,
        };
        Grid.SetColumn(caixa, coluna);
        Grid.SetRow(caixa, 1);
        // Marking the content type as a number asks the text input system, such as an on-screen
        // keyboard, for numeric entry.
        TextInputOptions.SetContentType(caixa, TextInputContentType.Number);
        // The two-way binding writes edits back to the DataContext property named by caminho,
        // DistanciaEntreLeds or RealinhamentoAuto.
        caixa.Bind(IntegerNumericTextBox.ValorNumericoProperty, new Binding(caminho, BindingMode.TwoWay));
        return caixa;
    }

    private static Border CriarBordaGradiente(Thickness espessura, RelativePoint inicio, RelativePoint fim)
    {
        var gradiente = new LinearGradientBrush
        {
            EndPoint = fim,
            StartPoint = inicio,
        };
        // The stops start transparent and reach the blue at offset 1, so the fade runs along the
        // inicio-to-fim direction; callers mirror it by swapping the points.
        gradiente.GradientStops.Add(new GradientStop(Color.FromUInt32(0x00FFFFFF), 0));
        gradiente.GradientStops.Add(new GradientStop(Color.FromUInt32(0xFF43B6DB), 1));
        gradiente.GradientStops.Add(new GradientStop(Color.FromUInt32(0x00FFFFFF), 2));

        return new Border
        {
            BorderBrush = gradiente,
            BorderThickness = espessura,
            HorizontalAlignment = HorizontalAlignment.Center,
        };
    }

    private static DialogHost CriarPopUp(string nome, string recurso)
    {
        // A transparent background and a ZIndex of 1 keep the host drawn above the other grid
        // children without tinting them.
        var popUp = new DialogHost
        {
            Name = nome,
            Background = new ImmutableSolidColorBrush(0x00FFFFFF),
            ZIndex = 1,
        };
        popUp.Bind(DialogHost.DialogContentTemplateProperty, popUp.GetResourceObservable(recurso));
        // Row 0 with a span of 2 covers both the header and the content rows, so an open dialog
        // overlays the whole screen.
        Grid.SetRow(popUp, 0);
        Grid.SetRowSpan(popUp, 2);
        return popUp;
    }

    private static Bitmap CarregarImagem(string arquivo)
    {
        // The using statement disposes the asset stream once the Bitmap has been built from it; a
        // missing file makes AssetLoader.Open throw while the tree is being built.
        using var recurso = AssetLoader.Open(new Uri(CaminhoAssets + arquivo));
        return new Bitmap(recurso);
    }
}
