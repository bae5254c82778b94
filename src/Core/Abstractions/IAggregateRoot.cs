namespace ObreNo.Core.Abstractions;

/// <summary>
/// 聚合根标记接口
/// </summary>
public interface IAggregateRoot
{
}
