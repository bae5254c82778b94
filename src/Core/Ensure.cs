/*
 * Guard helpers that each check one condition and throw an argument exception naming the failing
 * parameter. When a custom message is passed it replaces the default text entirely. None of them
 * return a value, so a call that does not throw means the check passed.
 */
namespace ObreNo.Core;

/// <summary>
/// 防御性条件验证工具
/// </summary>
public static class Ensure
{
    /// <summary>
    /// 确保值不为 null
    /// </summary>
    public static void NotNull<T>(T? value, string paramName, string? message = null)
    {
        // For a non-nullable value type, T? is just T here, so this test is never true and structs
        // always pass.
        if (value is null)
        {
            // ArgumentNullException takes the parameter name first and the message second, while
            // ArgumentException below takes them in the opposite order.
            throw new ArgumentNullException(paramName, message ?? $"{paramName} 不能为 null");
        }
    }

    /// <summary>
    /// 确保字符串不为 null 或空
    /// </summary>
    public static void NotNullOrEmpty(string? value, string paramName, string? message = null)
    {
        if (string.IsNullOrEmpty(value))
        {
            throw new ArgumentException(message ?? $"{paramName} 不能为 null 或空", paramName);
        }
    }

    /// <summary>
    /// 确保字符串不为 null、空或仅包含空白
    /// </summary>
    public static void NotNullOrWhiteSpace(string? value, string paramName, string? message = null)
    {
        // Unlike NotNullOrEmpty, a string of only spaces such as "  " fails here.
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentException(message ?? $"{paramName} 不能为 null 或空白", paramName);
        }
    }

    /// <summary>
    /// 确保数值大于零
    /// </summary>
    public static void GreaterThanZero(int value, string paramName, string? message = null)
    {
        // Zero fails this check, while GreaterThanOrEqualToZero accepts it.
        if (value <= 0)
        {
            throw new ArgumentOutOfRangeException(paramName, message ?? $"{paramName} 必须大于 0");
        }
    }

    /// <summary>
    /// 确保数值大于等于零
    /// </summary>
    public static void GreaterThanOrEqualToZero(int value, string paramName, string? message = null)
    {
        if (value < 0)
        {
            throw new ArgumentOutOfRangeException(paramName, message ?? $"{paramName} 必须大于等于 0");
        }
    }

    /// <summary>
    /// 确保条件成立
    /// </summary>
    public static void That(bool condition, string paramName, string? message = null)
    {
        if (!condition)
        {
            throw new ArgumentException(message ?? $"条件不满足: {paramName}", paramName);
        }
    }

    /// <summary>
    /// 确保集合不为 null 且不为空
    /// </summary>
    public static void NotEmpty<T>(IEnumerable<T>? collection, string paramName, string? message = null)
    {
        // Any() starts enumerating the sequence, so a deferred query runs once here and again
        // wherever the caller uses it.
        if (collection is null || !collection.Any())
        {
            throw new ArgumentException(message ?? $"{paramName} 不能为空的集合", paramName);
        }
    }

    /// <summary>
    /// 确保数值在指定范围内
    /// </summary>
    public static void InRange<T>(T value, T min, T max, string paramName, string? message = null)
        where T : IComparable<T>
    {
        // Both bounds are inclusive: InRange(5, 1, 5) passes and InRange(6, 1, 5) throws.
        if (value.CompareTo(min) < 0 || value.CompareTo(max) > 0)
        {
            throw new ArgumentOutOfRangeException(paramName, message ?? $"{paramName} 超出范围 [{min}, {max}]");
        }
    }

    /// <summary>
    /// 确保字符串相等
    /// </summary>
    public static void Equal(string expected, string actual, string paramName, string? message = null)
    {
        // String != compares ordinally and case-sensitively, so "Abc" and "abc" fail.
        if (expected != actual)
        {
            throw new ArgumentException(message ?? $"{paramName} 期望: {expected}, 实际: {actual}", paramName);
        }
    }
}
