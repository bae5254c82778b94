/*
 * Base entity that buffers domain events in a private list and exposes them only as a read-only
 * view, which JSON serialization skips. Adding rejects null; removal and clearing are left to the
 * caller.
 */
using ObreNo.Core.Abstractions;
using System.Text.Json.Serialization;

namespace ObreNo.Core.Primitives;

/// <summary>
/// 实体基类
/// </summary>
public abstract class EntityBase : IEntity
{
    private readonly List<IDomainEvent> _domainEvents = new();

    [JsonIgnore]
    public IReadOnlyCollection<IDomainEvent> DomainEvents => _domainEvents.AsReadOnly();

    public void AddDomainEvent(IDomainEvent domainEvent)
    {
        Ensure.NotNull(domainEvent, nameof(domainEvent));
        _domainEvents.Add(domainEvent);
    }

    public void RemoveDomainEvent(IDomainEvent domainEvent)
    {
        // Removal matches by Equals, removes only the first match, and ignores events that are not
        // present.
        _domainEvents.Remove(domainEvent);
    }

    public void ClearDomainEvents()
    {
        _domainEvents.Clear();
    }
}
