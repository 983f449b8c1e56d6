// Stand-in for the host terminal's navigation: "back" runs what the host hands in (the example closes
// its window).
namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao
{
    public sealed class ServicoNavegacao(Action voltar)
    {
        public void Voltar() => voltar();
    }
}

namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloNavegacao.TiposControlador
{
    /// <summary>
    /// Identity of the controller type a screen belongs to in the host's navigation.
    /// </summary>
    public sealed class IdentidadeTipoControladorNavegacao
    {
    }
}
