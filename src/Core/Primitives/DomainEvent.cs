using MediatR;
using ObreNo.Core.Abstractions;

namespace ObreNo.Core.Primitives;

/// <summary>
/// 领域事件基类
/// <para>
/// 领域事件承载的是发生时的冻结数据（时间点快照），属性只读。
/// </para>
/// </summary>
public abstract class DomainEvent : IDomainEvent, INotification
{
    /// <summary>
    /// 事件发生时间
    /// </summary>
    public DateTime OccurredOn { get; } = DateTime.UtcNow;

    /// <summary>
    /// 事件唯一标识
    /// </summary>
    public Guid EventId { get; } = Guid.NewGuid();
}
