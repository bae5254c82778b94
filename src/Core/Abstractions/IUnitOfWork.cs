namespace ObreNo.Core.Abstractions;

/// <summary>
/// 工作单元接口
/// </summary>
public interface IUnitOfWork
{
    /// <summary>
    /// 保存更改并派发领域事件
    /// </summary>
    Task<int> SaveChangesAsync(CancellationToken cancellationToken = default);
}
