using Microsoft.Extensions.DependencyInjection;

namespace ObreNo.Core.Abstractions;

/// <summary>
/// Modular monolith module contract.
/// </summary>
public interface IModule
{
    /// <summary>
    /// Each module adds its own services to the shared collection given here.
    /// </summary>
    void Configure(IServiceCollection services);
}
