namespace Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Assets;

/// <summary>
/// The texts of the vehicle-controller settings screens.
/// </summary>
public static class StringsVeiculo
{
    /// <summary>
    /// Display texts only: the keys settings are stored under are separate constants in each view
    /// model, so editing a text here does not move any stored value.
    /// </summary>
    public const string Alinhado = "Alinhado";
    public const string AsConfigNaoForamSalvas = "As configurações não foram salvas";
    public const string AsConfigsAppForamSalvas = "As configurações foram salvas";
    public const string Aviso = "Aviso";
    public const string BarraDeLuz = "Barra de luz";
    public const string Buffer = "Buffer";
    public const string ConfiguracaoDaBarra = "Configuração da barra";
    public const string Desalinhado = "Desalinhado";
    public const string DistanciaEntreLedsCm = "Distância entre LEDs (cm)";
    public const string ErroInesperado = "Erro inesperado";
    public const string Fechar = "Fechar";
    public const string InsiraOValor = "Insira o valor";
    public const string RealinhamentoAutoCM = "Realinhamento auto. (cm)";
    public const string Salvar = "Salvar";
    public const string SensibilidadeDaBarra = "Sensibilidade da barra";
    public const string Sucesso = "Sucesso";
    public const string Veiculo = "Veículo";
    /// <summary>
    /// Carries its own trailing colon, unlike VelocidadeMaximaKMpH.
    /// </summary>
    public const string VelMaxima = "Vel. máxima:";
    public const string VelocidadeMaximaKMpH = "Velocidade máxima (km/h)";
    public const string Voltar = "Voltar";
}
