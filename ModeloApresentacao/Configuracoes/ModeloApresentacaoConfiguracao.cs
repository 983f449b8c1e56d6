using System.ComponentModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao;
using Solribex.Maquina.ServicoDados;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes;

/// <summary>
/// What the settings screens share: the stored values are loaded, saving is enabled while a value
/// differs from its stored one, a save reports through the success or the error pop-up, and going
/// back goes through the host's navigation.
/// </summary>
public abstract class ModeloApresentacaoConfiguracao : ObservableObject
{
    private readonly ServicoDadosConfiguracao servicoDados;
    private readonly ServicoNavegacao servicoNavegacao;
    private readonly Dictionary<string, double> valoresArmazenados = [];
    private bool podeSalvar;

    protected ModeloApresentacaoConfiguracao(ServicoDadosConfiguracao servicoDados, ServicoNavegacao servicoNavegacao)
    {
        this.servicoDados = servicoDados;
        this.servicoNavegacao = servicoNavegacao;
    }

    public bool PodeSalvar
    {
        get => podeSalvar;
        private set => SetProperty(ref podeSalvar, value);
    }

    /// <summary>
    /// Opens the success pop-up; the screen hands it in once its pop-ups exist.
    /// </summary>
    public ICommand? ShowPopUpSalvar { get; set; }

    /// <summary>
    /// Opens the error pop-up; the screen hands it in once its pop-ups exist.
    /// </summary>
    public ICommand? ShowPopUpErro { get; set; }

    /// <summary>
    /// The values the screen edits, by the key each is stored under.
    /// </summary>
    protected abstract IReadOnlyDictionary<string, double> Valores { get; }

    protected double Carregar(string chave) => valoresArmazenados[chave] = servicoDados.Ler(chave) ?? 0;

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        if (e.PropertyName != nameof(PodeSalvar))
            PodeSalvar = Valores.Any(valor => valoresArmazenados[valor.Key] != valor.Value);
    }

    protected void Salvar()
    {
        var valores = Valores;
        try
        {
            servicoDados.Gravar(valores);
        }
        catch (Exception erro) when (erro is IOException or UnauthorizedAccessException)
        {
            ShowPopUpErro?.Execute(null);
            return;
        }

        foreach (var (chave, valor) in valores)
            valoresArmazenados[chave] = valor;
        PodeSalvar = false;
        ShowPopUpSalvar?.Execute(null);
    }

    protected void Voltar() => servicoNavegacao.Voltar();
}
