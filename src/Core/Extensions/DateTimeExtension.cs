namespace ObreNo.Core.Extensions;

/// <summary>
/// <see cref="DateTime"/> 扩展方法。
/// </summary>
public static class DateTimeExtension
{
    /// <summary>
    /// 解析 <c>yyyy-MM</c> 格式的字符串，并将其转换为当月第一天的日期。
    /// </summary>
    /// <param name="value"><c>yyyy-MM</c> 格式的字符串，例如 "2026-07"。</param>
    /// <returns>对应月份的第一天，时间部分为 00:00:00。</returns>
    /// <exception cref="ArgumentException">输入字符串为空或 null。</exception>
    /// <exception cref="FormatException">输入字符串格式不符合 <c>yyyy-MM</c>。</exception>
    /// <example>
    /// <code>
    /// var date = DateTimeExtension.ParseYearMonthString("2026-07");
    /// // date = 2026-07-01 00:00:00
    /// </code>
    /// </example>
    public static DateTime ParseYearMonthString(string value)
    {
        // Whitespace-only input passes this check and fails the parse below with FormatException.
        if (string.IsNullOrEmpty(value)) throw new ArgumentException("Date string is empty");
        var parts = value.Split('-');
        // int.TryParse accepts values such as "7" or " 07", so "2026-7" is also accepted even
        // though the format says yyyy-MM.
        if (parts.Length != 2 || !int.TryParse(parts[0], out var year) || !int.TryParse(parts[1], out var month))
            throw new FormatException($"Invalid date format: '{value}'. Expected 'yyyy-MM'.");
        // An out-of-range month or year, such as "2026-13", throws ArgumentOutOfRangeException
        // from the DateTime constructor, not FormatException.
        return new DateTime(year, month, 1);
    }
}
