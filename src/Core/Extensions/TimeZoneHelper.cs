namespace ObreNo.Core.Extensions;

/// <summary>
/// 时区转换帮助类
/// </summary>
public static class TimeZoneHelper
{
    /// <summary>
    /// These fields are written only by Initialize, with no locking, so Initialize must run at
    /// startup before any conversion.
    /// </summary>
    private static TimeSpan _databaseOffset;
    private static TimeSpan _serviceOffset;

    /// <summary>
    /// 数据库时区偏移（用于本地时间转数据库时间）
    /// </summary>
    public static TimeSpan DatabaseOffset => _databaseOffset;

    /// <summary>
    /// 服务时区偏移（用于读取时转换为服务时本地时间）
    /// </summary>
    public static TimeSpan ServiceOffset => _serviceOffset;

    /// <summary>
    /// 是否需要时区转换（数据库时区 != 服务时区）
    /// </summary>
    public static bool NeedConversion { get; private set; }

    /// <summary>
    /// 是否已初始化
    /// </summary>
    public static bool IsInitialized { get; private set; }

    /// <summary>
    /// 初始化时区信息
    /// </summary>
    /// <param name="databaseOffset">数据库时区偏移</param>
    public static void Initialize(TimeSpan databaseOffset)
    {
        _databaseOffset = databaseOffset;
        // The service offset is captured once at start-up. A daylight-saving change later on is
        // not picked up.
        _serviceOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
        NeedConversion = _databaseOffset != _serviceOffset;
        IsInitialized = true;
    }

    /// <summary>
    /// 将本地时间转换为数据库时间
    /// </summary>
    /// <param name="value">本地时间</param>
    /// <returns>数据库时间</returns>
    /// <exception cref="InvalidOperationException">尚未调用 Initialize 时抛出</exception>
    public static DateTime ToDatabaseTime(DateTime value)
    {
        ThrowIfNotInitialized();
        // This runs even when NeedConversion is false. Unspecified kind is treated as local by
        // ToUniversalTime, and the result has Kind Utc while holding database wall time.
        return value.ToUniversalTime() + _databaseOffset;
    }

    /// <summary>
    /// 将数据库时间转换为服务本地时间
    /// </summary>
    /// <param name="databaseTime">数据库时间</param>
    /// <returns>服务本地时间</returns>
    /// <exception cref="InvalidOperationException">尚未调用 Initialize 时抛出</exception>
    public static DateTime FromDatabaseTime(DateTime databaseTime)
    {
        ThrowIfNotInitialized();
        // When the offsets are equal, database wall time is already service wall time and is
        // returned as is.
        if (!NeedConversion)
            return databaseTime;
        // DateTime.ToLocalTime() 会把 DateTimeKind.Unspecified 视为 UTC，
        // 先减去数据库偏移得到 UTC，再转本地时间得到服务的本地显示时间。
        return (databaseTime - _databaseOffset).ToLocalTime();
    }

    /// <summary>
    /// 确保已调用 Initialize，否则抛出明确异常。
    /// </summary>
    private static void ThrowIfNotInitialized()
    {
        if (!IsInitialized)
            throw new InvalidOperationException(
                "TimeZoneHelper 尚未初始化。请在应用启动时调用 TimeZoneHelper.Initialize(databaseOffset)。" +
                "MySQL 使用示例：SELECT TIMEDIFF(NOW(6), UTC_TIMESTAMP(6)) 获取 databaseOffset。");
    }
}
