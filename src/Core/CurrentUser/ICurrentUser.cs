namespace ObreNo.Core.CurrentUser;

using System.Collections.Generic;

/// <summary>
/// 当前登录用户的抽象，可通过依赖注入在任意层访问。
/// </summary>
public interface ICurrentUser
{
    /// <summary>
    /// 用户ID。
    /// </summary>
    long Id { get; }

    /// <summary>
    /// 用户名。
    /// </summary>
    string UserName { get; }

    /// <summary>
    /// 所属租户ID，单租户应用可不填。
    /// </summary>
    long? TenantId { get; }

    /// <summary>
    /// 用户拥有的角色列表。
    /// </summary>
    IReadOnlyList<string> Roles { get; }

    /// <summary>
    /// 检查用户是否拥有指定角色。
    /// </summary>
    bool IsInRole(string role);
}
