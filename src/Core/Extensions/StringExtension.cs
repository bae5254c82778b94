namespace ObreNo.Core.Extensions;

/// <summary>
/// 字符串扩展方法
/// </summary>
public static class StringExtension
{
    /// <summary>
    /// 将 PascalCase 格式的字符串转换为 snake_case 格式
    /// </summary>
    /// <param name="value">PascalCase 格式的字符串，如 "UpdatedAt"</param>
    /// <returns>snake_case 格式的字符串，如 "updated_at"</returns>
    public static string ToSnakeCase(this string value)
    {
        // null and "" are returned unchanged.
        if (string.IsNullOrEmpty(value))
            return value;

        // 处理 PascalCase 和 camelCase 格式
        var result = string.Concat(value.Select((c, i) =>
            i > 0 && char.IsUpper(c)
                ? "_" + char.ToLowerInvariant(c)
                : char.ToLowerInvariant(c).ToString()));

        return result;
    }

    /// <summary>
    /// 检查字符串是否为null或仅包含空白字符
    /// </summary>
    public static bool IsNullOrWhiteSpace(this string value)
    {
        return string.IsNullOrWhiteSpace(value);
    }
}
