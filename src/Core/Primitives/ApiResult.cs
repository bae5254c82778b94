/*
 * Result envelope that carries a status code, an optional message and an error list, and counts
 * only code 200 as success. Static factories fix the code for each outcome, and the generic
 * subclass adds a payload. Map, Bind and FromResult let a failure pass through a chain of calls
 * with its code, message and errors unchanged. Results convert implicitly to bool, and the JSON
 * attributes expose code, message, errors and data but not the computed flags.
 */
using System.Text.Json.Serialization;

namespace ObreNo.Core.Primitives;

/// <summary>
/// API 标准响应结果（非泛型版本）
/// </summary>
/// <remarks>
/// 用于表达接口处理结果，方便统一格式与隐式布尔判断。
/// </remarks>
public class ApiResult
{
    /// <summary>
    /// 响应代码
    /// </summary>
    [JsonPropertyName("code")]
    public int Code { get; }

    /// <summary>
    /// 响应消息
    /// </summary>
    [JsonPropertyName("message")]
    public string? Message { get; }

    /// <summary>
    /// 错误列表
    /// </summary>
    [JsonPropertyName("errors")]
    public IReadOnlyList<string> Errors { get; }

    /// <summary>
    /// 是否成功 (Code == 200)
    /// </summary>
    [JsonIgnore]
    public bool IsSuccess => Code == 200;

    /// <summary>
    /// 是否失败 (Code != 200)
    /// </summary>
    [JsonIgnore]
    public bool IsFailure => !IsSuccess;

    protected ApiResult(int code, string? message, IEnumerable<string>? errors = null)
    {
        Code = code;
        Message = message;
        // The errors are copied into a new read-only list, so Errors is never null; a null input
        // becomes an empty list.
        Errors = (errors ?? Array.Empty<string>()).ToList().AsReadOnly();
    }

    public static ApiResult Success(string? message = null)
        => new(200, message);

    public static ApiResult BadRequest(string error)
        => new(400, error);

    public static ApiResult BadRequest(IEnumerable<string> errors)
    {
        // The sequence is materialized once, so it is not enumerated twice. The message is the
        // first error, or null when the list is empty; for ["a", "b"], Message is "a" and Errors
        // holds both.
        var list = errors.ToList();
        return new(400, list.FirstOrDefault(), list);
    }

    public static ApiResult Unauthorized(string? message = null)
        => new(401, message ?? "未授权访问");

    public static ApiResult Forbidden(string? message = null)
        => new(403, message ?? "禁止访问");

    public static ApiResult NotFound(string entityName, object? id = null)
    {
        // The Id part is added only when id is non-null; NotFound("Order", 7) includes "(Id=7)".
        var message = id != null ? $"未找到 {entityName} (Id={id})" : $"未找到 {entityName}";
        return new(404, message);
    }

    /// <summary>
    /// Keeps a caller's full message verbatim instead of building one from an entity name, which is
    /// how DomainException maps status 404.
    /// </summary>
    internal static ApiResult NotFoundWithMessage(string message)
        => new(404, message);

    public static ApiResult Conflict(string error)
        => new(409, error);

    public static ApiResult Error(string error)
        => new(500, error);

    /// <summary>
    /// Allows `if (result)` checks; a null reference throws here because IsSuccess is read
    /// directly.
    /// </summary>
    public static implicit operator bool(ApiResult result) => result.IsSuccess;

    public override string ToString()
        => IsSuccess ? "Success(200)" : $"Failure({Code}): {Message}";
}

/// <summary>
/// API 标准响应结果（泛型版本）
/// </summary>
public class ApiResult<T> : ApiResult
{
    /// <summary>
    /// 响应数据
    /// </summary>
    [JsonPropertyName("data")]
    public T? Data { get; }

    /// <summary>
    /// The constructor is private, so typed results come only from the factories below.
    /// </summary>
    private ApiResult(int code, T? data, string? message, IEnumerable<string>? errors = null)
        : base(code, message, errors)
    {
        Data = data;
    }

    #region 静态工厂方法

    public static ApiResult<T> Success(T data, string? message = null)
        => new(200, data, message);

    /// <summary>
    /// `new` hides the base factory, so calls through ApiResult&lt;T&gt; yield a typed result with
    /// Data left at default.
    /// </summary>
    public static new ApiResult<T> BadRequest(string error)
        => new(400, default, error);

    public static new ApiResult<T> BadRequest(IEnumerable<string> errors)
    {
        var list = errors.ToList();
        return new(400, default, list.FirstOrDefault(), list);
    }

    public static new ApiResult<T> Unauthorized(string? message = null)
        => new(401, default, message ?? "未授权访问");

    public static new ApiResult<T> Forbidden(string? message = null)
        => new(403, default, message ?? "禁止访问");

    public static ApiResult<T> NotFound(string entityName, object? id = null)
    {
        var message = id != null ? $"未找到 {entityName} (Id={id})" : $"未找到 {entityName}";
        return new(404, default, message);
    }

    public static new ApiResult<T> Conflict(string error)
        => new(409, default, error);

    public static new ApiResult<T> Error(string error)
        => new(500, default, error);

    /// <summary>
    /// Rebuilds a failure as a typed failure with the same code, message and errors. A success is
    /// rejected because there would be no Data to carry over.
    /// </summary>
    public static ApiResult<T> FromResult(ApiResult result)
    {
        if (result.IsSuccess)
        {
            throw new InvalidOperationException("不能将成功的 ApiResult 转换为带值的 ApiResult<T>");
        }

        return new(result.Code, default, result.Message, result.Errors);
    }

    #endregion

    public T? GetValueOrDefault(T? defaultValue = default)
        => IsSuccess ? Data : defaultValue;

    public ApiResult<TResult> Map<TResult>(Func<T, TResult> mapper)
    {
        Ensure.NotNull(mapper, nameof(mapper));

        // On success, the mapped value becomes a new 200 result without the original message. A
        // failure is converted through FromResult and never calls mapper.
        return IsSuccess
            ? ApiResult<TResult>.Success(mapper(Data!))
            : ApiResult<TResult>.FromResult(this);
    }

    public ApiResult<TResult> Bind<TResult>(Func<T, ApiResult<TResult>> binder)
    {
        Ensure.NotNull(binder, nameof(binder));

        // The binder's own result is returned as is, so the binder can turn a success into a
        // failure.
        return IsSuccess
            ? binder(Data!)
            : ApiResult<TResult>.FromResult(this);
    }

    public TResult Match<TResult>(
        Func<T, TResult> onSuccess,
        Func<ApiResult<T>, TResult> onFailure)
    {
        // Exactly one delegate runs. Neither is null-checked, so a null delegate throws when its
        // branch is taken.
        return IsSuccess
            ? onSuccess(Data!)
            : onFailure(this);
    }

    public ApiResult<T> Tap(
        Action<T>? onSuccess = null,
        Action<string?>? onFailure = null)
    {
        if (IsSuccess)
        {
            // On success only Data is passed, and on failure only Message; both paths return this
            // so calls can be chained.
            onSuccess?.Invoke(Data!);
        }
        else
        {
            onFailure?.Invoke(Message);
        }
        return this;
    }

    public override string ToString()
        => IsSuccess ? $"Success(200): {Data}" : base.ToString();
}
