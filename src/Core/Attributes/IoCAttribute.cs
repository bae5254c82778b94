/*
 * Repeatable class attribute carrying an optional interface type, a service lifetime that defaults
 * to Scoped, and an optional registration name.
 */
using Microsoft.Extensions.DependencyInjection;

namespace ObreNo.Core.Attributes;

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class IoCAttribute : Attribute
{
    public Type? InterfaceType { get; init; }
    public ServiceLifetime Lifetime { get; init; } = ServiceLifetime.Scoped;
    public string? RegistrationName { get; init; }
}
