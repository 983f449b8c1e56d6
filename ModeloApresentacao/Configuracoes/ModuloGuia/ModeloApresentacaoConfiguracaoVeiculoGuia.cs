using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao;
using Solribex.Maquina.ServicoDados;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;

/// <summary>
/// The vehicle screen: the vehicle's maximum speed, in whole km/h.
/// </summary>
public sealed class ModeloApresentacaoConfiguracaoVeiculoGuia : ModeloApresentacaoConfiguracao
{
    /// <summary>
    /// Separate from GeralVeiculoGuia.VelocidadeMaxima; the two speeds never share a stored value.
    /// </summary>
    private const string ChaveVelocidadeMaxima = "Veiculo.VelocidadeMaxima";

    private int velocidadeMaxima;

    public ModeloApresentacaoConfiguracaoVeiculoGuia(ServicoDadosConfiguracao servicoDados, ServicoNavegacao servicoNavegacao)
        : base(servicoDados, servicoNavegacao)
    {
        // Truncates a stored fraction toward zero: 80.9 shows as 80. Saving writes the whole
        // number back.
        velocidadeMaxima = (int)Carregar(ChaveVelocidadeMaxima);
        ComandoSalvar = new RelayCommand(Salvar);
        ComandoVoltar = new RelayCommand(Voltar);
    }

    public int VelocidadeMaxima
    {
        get => velocidadeMaxima;
        set => SetProperty(ref velocidadeMaxima, value);
    }

    public IRelayCommand ComandoSalvar { get; }

    public IRelayCommand ComandoVoltar { get; }

    /// <summary>
    /// The int widens to double without loss.
    /// </summary>
    protected override IReadOnlyDictionary<string, double> Valores =>
        new Dictionary<string, double> { [ChaveVelocidadeMaxima] = VelocidadeMaxima };
}
