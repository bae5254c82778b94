namespace ObreNo.Core.CurrentUser;

using System.Collections.Generic;

/// <summary>
/// 当前登录用户的不可变快照，通常在请求管道中根据 Token/Claims 构建后注入。
/// </summary>
public class CurrentUser : ICurrentUser
{
    /// <summary>
    /// 用户ID。
    /// </summary>
    public long Id { get; init; }

    /// <summary>
    /// 用户名（登录账号）。
    /// </summary>
    public string UserName { get; init; } = string.Empty;

    /// <summary>
    /// 所属租户ID，单租户模式下可省略。
    /// </summary>
    public long? TenantId { get; init; }

    /// <summary>
    /// 用户角色列表。
    /// </summary>
    public IReadOnlyList<string> Roles { get; init; } = Array.Empty<string>();

    /// <summary>
    /// 匿名用户代表未认证的请求，Id=0 且无角色。
    /// </summary>
    public static readonly CurrentUser Anonymous = new CurrentUser
    {
        Id = 0,
        UserName = "anonymous"
    };

    /// <inheritdoc/>
    public bool IsInRole(string role)
        => Roles.Contains(role, StringComparer.OrdinalIgnoreCase);
}
