/*
 * Property attribute carrying an optional key name and a Required flag that defaults to true.
 */
namespace ObreNo.Core.Attributes;

[AttributeUsage(AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
    public string? KeyName { get; init; }
    public bool Required { get; init; } = true;
}
