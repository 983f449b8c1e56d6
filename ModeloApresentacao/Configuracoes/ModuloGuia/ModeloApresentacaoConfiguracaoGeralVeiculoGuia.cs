using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao;
using Solribex.Maquina.ServicoDados;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;

/// <summary>
/// The general guide screen: the maximum speed while guiding, in km/h.
/// </summary>
public sealed class ModeloApresentacaoConfiguracaoGeralVeiculoGuia : ModeloApresentacaoConfiguracao
{
    /// <summary>
    /// A separate key from the vehicle screen's Veiculo.VelocidadeMaxima, so the two maximum speeds
    /// are stored and edited independently.
    /// </summary>
    private const string ChaveVelocidadeMaxima = "GeralVeiculoGuia.VelocidadeMaxima";

    /// <summary>
    /// Kept as double, unlike the vehicle screen's whole-number speed.
    /// </summary>
    private double velocidadeMaxima;

    public ModeloApresentacaoConfiguracaoGeralVeiculoGuia(ServicoDadosConfiguracao servicoDados, ServicoNavegacao servicoNavegacao)
        : base(servicoDados, servicoNavegacao)
    {
        velocidadeMaxima = Carregar(ChaveVelocidadeMaxima);
        SalvarCommand = new RelayCommand(Salvar);
        VoltarCommand = new RelayCommand(Voltar);
    }

    public double VelocidadeMaxima
    {
        get => velocidadeMaxima;
        set => SetProperty(ref velocidadeMaxima, value);
    }

    public IRelayCommand SalvarCommand { get; }

    public IRelayCommand VoltarCommand { get; }

    /// <summary>
    /// Same key as loaded in the constructor.
    /// </summary>
    protected override IReadOnlyDictionary<string, double> Valores =>
        new Dictionary<string, double> { [ChaveVelocidadeMaxima] = VelocidadeMaxima };
}
