using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloGuia;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.DependencyInversion;

/// <summary>
/// Registers the view models of the settings screens, a new instance per resolution.
/// </summary>
public sealed class ControladorVeiculoModeloApresentacaoContainerRegistration : ImmutableContainerBuilder
{
    public ControladorVeiculoModeloApresentacaoContainerRegistration() : base(GetRegistrations())
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        // Transient: every resolution builds a new view model, which reads the stored values again
        // in its constructor, so a reopened screen starts from what was last saved.
        yield return CreateTransient<ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo>().WithAbstractions();
        yield return CreateTransient<ModeloApresentacaoConfiguracaoGpsVeiculoGuia>().WithAbstractions();
        yield return CreateTransient<ModeloApresentacaoConfiguracaoVeiculoGuia>().WithAbstractions();
        yield return CreateTransient<ModeloApresentacaoConfiguracaoGeralVeiculoGuia>().WithAbstractions();
    }
}
