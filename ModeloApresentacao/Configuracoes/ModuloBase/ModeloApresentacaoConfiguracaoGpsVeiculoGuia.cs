using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao;
using Solribex.Maquina.ServicoDados;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;

/// <summary>
/// The GPS guide screen: the overlap buffer, in cm.
/// </summary>
public sealed class ModeloApresentacaoConfiguracaoGpsVeiculoGuia : ModeloApresentacaoConfiguracao
{
    /// <summary>
    /// Storage key; the value loads as 0 until something is stored under it.
    /// </summary>
    private const string ChaveBuffer = "GpsVeiculoGuia.Buffer";

    private double buffer;

    public ModeloApresentacaoConfiguracaoGpsVeiculoGuia(ServicoDadosConfiguracao servicoDados, ServicoNavegacao servicoNavegacao)
        : base(servicoDados, servicoNavegacao)
    {
        buffer = Carregar(ChaveBuffer);
        SalvarCommand = new RelayCommand(Salvar);
        VoltarCommand = new RelayCommand(Voltar);
    }

    public double Buffer
    {
        get => buffer;
        set => SetProperty(ref buffer, value);
    }

    public IRelayCommand SalvarCommand { get; }

    public IRelayCommand VoltarCommand { get; }

    /// <summary>
    /// Must list only keys loaded in the constructor, since the base compares each against its
    /// baseline.
    /// </summary>
    protected override IReadOnlyDictionary<string, double> Valores => new Dictionary<string, double> { [ChaveBuffer] = Buffer };
}
