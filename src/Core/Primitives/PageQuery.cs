/*
 * Paging parameters with setters that clamp the page number and size, plus a millisecond timestamp
 * measured from a fixed origin. The timestamp defaults to the current time and lets later pages
 * reuse the moment taken when the first page was loaded. RefreshTimestamp renews it only when the
 * first page is requested.
 */
namespace ObreNo.Core.Primitives;

/// <summary>
/// 分页查询参数：包含分页、排序、时间戳信息
/// </summary>
public class PageQuery
{
    private static readonly DateTimeOffset TimestampOrigin = new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero);
    private int _pageIndex = 1;
    private int _pageSize = 20;
    /// <summary>
    /// 查询时间戳（自 2026-01-01 UTC 起的毫秒数）
    /// </summary>
    public double Timestamp { get; set; } = (DateTimeOffset.UtcNow - TimestampOrigin).TotalMilliseconds;
    public int PageIndex
    {
        get => _pageIndex;
        // Zero and negative page numbers become 1.
        set => _pageIndex = value < 1 ? 1 : value;
    }
    /// <summary>
    /// 时间戳对应的时间
    /// </summary>
    public DateTimeOffset PageTime => TimestampOrigin.AddMilliseconds(Timestamp);
    public int PageSize
    {
        get => _pageSize;
        // The size is clamped to 1..100: 0 becomes 1, 500 becomes 100, and 50 stays 50.
        set => _pageSize = value < 1 ? 1 : value > 100 ? 100 : value;
    }
    public string? SortField { get; set; }
    public SortDirection SortDirection { get; set; } = SortDirection.Desc;
    /// <summary>
    /// 查询第一页时刷新 Timestamp
    /// </summary>
    public void RefreshTimestamp()
    {
        // Later pages keep the earlier timestamp, so they read data as of the first page's moment.
        if (PageIndex == 1)
            Timestamp = (DateTimeOffset.UtcNow - TimestampOrigin).TotalMilliseconds;
    }
}
