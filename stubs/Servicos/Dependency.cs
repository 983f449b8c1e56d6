// Stand-in for the maker's Solribex.Infraestrutura.Dependency library: registrations grouped into
// builders, handed on to Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

public abstract class ContainerBuilder
{
    protected static ContainerRegistration CreateTransient<T>() where T : class =>
        new(typeof(T), ServiceLifetime.Transient, false);

    public abstract void Register(IServiceCollection services);
}

public class ImmutableContainerBuilder : ContainerBuilder
{
    private readonly IReadOnlyList<ContainerBuilder> builders = [];
    private readonly IReadOnlyList<ContainerRegistration> registrations = [];

    public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders) => this.builders = builders.ToList();

    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations) =>
        this.registrations = registrations.ToList();

    public override void Register(IServiceCollection services)
    {
        foreach (var builder in builders)
            builder.Register(services);
        foreach (var registration in registrations)
            registration.Register(services);
    }
}

/// <summary>
/// One type to register; with abstractions it is also resolvable through each interface it implements.
/// </summary>
public sealed record ContainerRegistration(Type Implementation, ServiceLifetime Lifetime, bool Abstractions)
{
    public ContainerRegistration WithAbstractions() => this with { Abstractions = true };

    public void Register(IServiceCollection services)
    {
        services.Add(new ServiceDescriptor(Implementation, Implementation, Lifetime));
        if (Abstractions)
            foreach (var abstraction in Implementation.GetInterfaces())
                services.Add(new ServiceDescriptor(abstraction, Implementation, Lifetime));
    }
}
