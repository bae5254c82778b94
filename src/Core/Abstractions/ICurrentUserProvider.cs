namespace ObreNo.Core.Abstractions;

/// <summary>
/// 接口定义当前用户提供者
/// </summary>
public interface ICurrentUserProvider
{
    /// <summary>
    /// The return value is a name, not a numeric ID. It has the same string form as the CreatedBy
    /// and UpdatedBy fields of IAuditable.
    /// </summary>
    string GetCurrentUserName();
}
