/*
 * Immutable page of results that carries the items, total count, page number, size and query
 * timestamp. The constructors copy the items into a read-only list. Map projects the items into
 * another type and keeps every paging field. WithSummary moves the data into the two-parameter
 * version, which also carries a summary value. Empty builds a zero-count page stamped with the
 * current time.
 */
using System.Text.Json.Serialization;

namespace ObreNo.Core.Primitives;

/// <summary>
/// 分页查询结果
/// </summary>
/// <typeparam name="T">数据类型</typeparam>
public class PageResult<T>
{
    /// <summary>
    /// 数据集合
    /// </summary>
    [JsonPropertyName("items")]
    public IReadOnlyList<T> Items { get; }

    /// <summary>
    /// 总记录数
    /// </summary>
    [JsonPropertyName("totalCount")]
    public int TotalCount { get; }

    /// <summary>
    /// 当前页码
    /// </summary>
    [JsonPropertyName("pageIndex")]
    public int PageIndex { get; }

    /// <summary>
    /// 每页大小
    /// </summary>
    [JsonPropertyName("pageSize")]
    public int PageSize { get; }

    /// <summary>
    /// 查询时间戳
    /// </summary>
    [JsonPropertyName("timestamp")]
    public double Timestamp { get; }
    public PageResult(
        IEnumerable<T> items,
        int totalCount,
        int pageIndex,
        int pageSize,
        double timestamp)
    {
        // ToList enumerates the source once, so a deferred query executes here, and a null source
        // throws.
        Items = items.ToList().AsReadOnly();
        TotalCount = totalCount;
        PageIndex = pageIndex;
        PageSize = pageSize;
        Timestamp = timestamp;
    }

    /// <summary>
    /// 创建空结果
    /// </summary>
    public static PageResult<T> Empty(int pageIndex = 1, int pageSize = 20, double? timestamp = null)
    {
        // A null timestamp is replaced by a fresh PageQuery default, meaning milliseconds from
        // that type's origin to now. pageIndex and pageSize are stored as given, not clamped.
        return new PageResult<T>(
            Array.Empty<T>(),
            0,
            pageIndex,
            pageSize,
            timestamp ?? new PageQuery().Timestamp
        );
    }

    /// <summary>
    /// 映射数据类型（用于实体转 DTO）
    /// </summary>
    public PageResult<TResult> Map<TResult>(Func<T, TResult> mapper)
    {
        // The mapper runs once per item inside the constructor's ToList, and the totals are
        // untouched. Three items of a 57-row total map to three results that still report
        // TotalCount 57.
        return new PageResult<TResult>(
            Items.Select(mapper),
            TotalCount,
            PageIndex,
            PageSize,
            Timestamp);
    }

    /// <summary>
    /// 附加摘要数据
    /// </summary>
    public PageResult<T, TSummary> WithSummary<TSummary>(TSummary summary)
    {
        // The items are copied again by the receiving constructor, and the summary is stored by
        // reference.
        return new PageResult<T, TSummary>(
            Items,
            summary,
            TotalCount,
            PageIndex,
            PageSize,
            Timestamp);
    }
}

/// <summary>
/// 带摘要数据的分页结果
/// </summary>
public class PageResult<T, TSummary>
{
    /// <summary>
    /// 数据集合
    /// </summary>
    [JsonPropertyName("items")]
    public IReadOnlyList<T> Items { get; }

    /// <summary>
    /// 摘要数据
    /// </summary>
    [JsonPropertyName("summary")]
    public TSummary Summary { get; }

    /// <summary>
    /// 总记录数
    /// </summary>
    [JsonPropertyName("totalCount")]
    public int TotalCount { get; }

    /// <summary>
    /// 当前页码
    /// </summary>
    [JsonPropertyName("pageIndex")]
    public int PageIndex { get; }

    /// <summary>
    /// 每页大小
    /// </summary>
    [JsonPropertyName("pageSize")]
    public int PageSize { get; }

    /// <summary>
    /// 查询时间戳
    /// </summary>
    [JsonPropertyName("timestamp")]
    public double Timestamp { get; }
    public PageResult(
        IEnumerable<T> items,
        TSummary summary,
        int totalCount,
        int pageIndex,
        int pageSize,
        double timestamp)
    {
        // As in the single-type version, the source is enumerated once here and not kept.
        Items = items.ToList().AsReadOnly();
        Summary = summary;
        TotalCount = totalCount;
        PageIndex = pageIndex;
        PageSize = pageSize;
        Timestamp = timestamp;
    }

    /// <summary>
    /// 映射数据类型
    /// </summary>
    public PageResult<TResult, TSummary> Map<TResult>(Func<T, TResult> mapper)
    {
        // The summary is carried over unchanged, since only the items change type.
        return new PageResult<TResult, TSummary>(
            Items.Select(mapper),
            Summary,
            TotalCount,
            PageIndex,
            PageSize,
            Timestamp);
    }
}
