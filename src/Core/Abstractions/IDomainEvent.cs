using MediatR;

namespace ObreNo.Core.Abstractions;

/// <summary>
/// 领域事件标记接口
/// 所有领域事件都必须实现此接口
/// </summary>
public interface IDomainEvent : INotification
{
    /// <summary>
    /// 事件发生时间
    /// </summary>
    DateTime OccurredOn { get; }

    /// <summary>
    /// 事件唯一标识
    /// </summary>
    Guid EventId { get; }
}
