using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao;
using Solribex.Maquina.ServicoDados;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;

/// <summary>
/// The light bar screen: the spacing between its LEDs and the automatic realignment, in cm.
/// </summary>
public sealed class ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo : ModeloApresentacaoConfiguracao
{
    /// <summary>
    /// Storage keys; changing one makes the screen find nothing under the new key, so it loads 0.
    /// </summary>
    private const string ChaveDistanciaEntreLeds = "BarraDeLuz.DistanciaEntreLeds";
    private const string ChaveRealinhamentoAuto = "BarraDeLuz.RealinhamentoAuto";

    private int distanciaEntreLeds;
    private int realinhamentoAuto;

    public ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo(ServicoDadosConfiguracao servicoDados, ServicoNavegacao servicoNavegacao)
        : base(servicoDados, servicoNavegacao)
    {
        // The cast truncates toward zero: a stored 12.7 shows as 12, while the baseline keeps
        // 12.7.
        distanciaEntreLeds = (int)Carregar(ChaveDistanciaEntreLeds);
        realinhamentoAuto = (int)Carregar(ChaveRealinhamentoAuto);
        ComandoSalvar = new RelayCommand(Salvar);
        ComandoVoltar = new RelayCommand(Voltar);
        // Close runs the same Voltar as back, leaving without saving.
        ComandoFechar = new RelayCommand(Voltar);
    }

    public int DistanciaEntreLeds
    {
        get => distanciaEntreLeds;
        set => SetProperty(ref distanciaEntreLeds, value);
    }

    public int RealinhamentoAuto
    {
        get => realinhamentoAuto;
        set => SetProperty(ref realinhamentoAuto, value);
    }

    public EditarMedidaLeds EditarMedidaLeds { get; } = new();

    public EditarMedidaTemporal EditarMedidaTemporal { get; } = new();

    public IRelayCommand ComandoSalvar { get; }

    public IRelayCommand ComandoVoltar { get; }

    /// <summary>
    /// Leaves the screen without saving, from the unsaved-changes warning.
    /// </summary>
    public IRelayCommand ComandoFechar { get; }

    /// <summary>
    /// Built anew on each read, with the same keys the constructor loaded.
    /// </summary>
    protected override IReadOnlyDictionary<string, double> Valores => new Dictionary<string, double>
    {
        [ChaveDistanciaEntreLeds] = DistanciaEntreLeds,
        [ChaveRealinhamentoAuto] = RealinhamentoAuto,
    };
}

public sealed class EditarMedidaLeds
{
    /// <summary>
    /// Get-only and created here, so never null; the screen's readiness check relies on that.
    /// </summary>
    public object MedidaLedsPawn { get; } = new();
}

public sealed class EditarMedidaTemporal
{
    public object MedidaTemporalPawn { get; } = new();

    public object AlinhamentoAutoPawn { get; } = new();
}
