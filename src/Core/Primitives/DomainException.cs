/*
 * Exception that carries a suggested HTTP status, an optional error code and optional payload
 * data, with subclasses fixing the status and error code for common cases. ToApiResult converts it
 * into the matching ApiResult factory result. Only the message and status survive that conversion;
 * ErrorCode and DomainData do not.
 */
namespace ObreNo.Core.Primitives;

/// <summary>
/// 领域异常基类
/// </summary>
public class DomainException : Exception
{
    /// <summary>
    /// 建议的 HTTP 状态码（调用方自行映射到框架响应结果）
    /// </summary>
    public int StatusCode { get; }

    /// <summary>
    /// 错误码（用于定位具体错误类型）
    /// </summary>
    public string? ErrorCode { get; }

    /// <summary>
    /// 领域数据（用于返回给前端）
    /// </summary>
    public object? DomainData { get; }

    public DomainException(string message, int statusCode = 400, string? errorCode = null, object? data = null)
        : base(message)
    {
        StatusCode = statusCode;
        ErrorCode = errorCode;
        DomainData = data;
    }

    /// <summary>
    /// This overload takes no data, so DomainData stays null.
    /// </summary>
    public DomainException(string message, Exception innerException, int statusCode = 400, string? errorCode = null)
        : base(message, innerException)
    {
        StatusCode = statusCode;
        ErrorCode = errorCode;
    }

    /// <summary>
    /// 转换为 ApiResult
    /// </summary>
    public ApiResult ToApiResult()
    {
        // Any status other than 401, 403, 404, 409 and 500 becomes 400; for example, StatusCode
        // 422 yields a BadRequest with the same message. The 404 branch uses NotFoundWithMessage
        // so the message is not wrapped again.
        return StatusCode switch
        {
            401 => ApiResult.Unauthorized(Message),
            403 => ApiResult.Forbidden(Message),
            404 => ApiResult.NotFoundWithMessage(Message),
            409 => ApiResult.Conflict(Message),
            500 => ApiResult.Error(Message),
            _ => ApiResult.BadRequest(Message)
        };
    }
}

/// <summary>
/// 资源不存在异常
/// </summary>
public class NotFoundException : DomainException
{
    /// <summary>
    /// The message includes the id through its ToString, so "未找到 User (Id=5)" comes from ("User",
    /// 5).
    /// </summary>
    public NotFoundException(string entityName, object id)
        : base($"未找到 {entityName} (Id={id})", 404, "NOT_FOUND")
    {
    }
}

/// <summary>
/// 冲突异常
/// </summary>
public class ConflictException : DomainException
{
    public ConflictException(string message)
        : base(message, 409, "CONFLICT")
    {
    }
}

/// <summary>
/// 禁止访问异常
/// </summary>
public class ForbiddenException : DomainException
{
    public ForbiddenException(string message = "禁止访问")
        : base(message, 403, "FORBIDDEN")
    {
    }
}

/// <summary>
/// 未授权异常
/// </summary>
public class UnauthorizedException : DomainException
{
    public UnauthorizedException(string message = "未授权访问")
        : base(message, 401, "UNAUTHORIZED")
    {
    }
}
