/*
 * Assembles the presentation container for the vehicle controller by combining the
 * presentation-model registrations with a nested builder that holds four configuration
 * registrations. The base constructor receives the builder sequence, and since it is an iterator,
 * nothing is created until the base enumerates it.
 */
using System.Collections.Generic;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.DependencyInversion;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloGuia;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.DependencyInversion;

public sealed class ControladorVeiculoApresentacaoContainerRegistration : ImmutableContainerBuilder
{
    public ControladorVeiculoApresentacaoContainerRegistration() : base(GetBuilders())
    {
    }

    /// <summary>
    /// The model builder is yielded before the local builder, so the base sees them in that order.
    /// </summary>
    private static IEnumerable<ContainerBuilder> GetBuilders()
    {
        yield return new ControladorVeiculoModeloApresentacaoContainerRegistration();
        yield return new ImmutableContainerBuilder(GetRegistrations());
    }

    /// <summary>
    /// Adding another configuration class means adding another yield here.
    /// </summary>
    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        yield return CreateTransient<ApresentacaoConfiguracaoBarraDeLuzVeiculo>().WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoVeiculoVeiculo>().WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoGpsVeiculoGuia>().WithAbstractions();
        yield return CreateTransient<ApresentacaoConfiguracaoGeralVeiculoGuia>().WithAbstractions();
    }
}
