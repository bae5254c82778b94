namespace ObreNo.Core.Primitives;

/// <summary>
/// ULID 实体基类，
/// 默认使用 ULID 作为主键
/// </summary>
public abstract class UlidEntity : EntityBase
{
    /// <summary>
    /// ULID 主键（26 位，按时间排序）
    /// </summary>
    public string Id { get; init; } = Ulid.NewUlid().ToString();

    /// <summary>
    /// As with SnowflakeEntity, every new instance, even one about to be loaded, uses up a fresh
    /// ULID until Id is set.
    /// </summary>
    protected UlidEntity() { }
}
