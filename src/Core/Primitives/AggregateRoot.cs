using ObreNo.Core.Abstractions;

namespace ObreNo.Core.Primitives;

/// <summary>
/// 聚合根基类 - 使用雪花算法 ID
/// </summary>
public abstract class AggregateRoot : SnowflakeEntity, IAggregateRoot
{
    /// <summary>
    /// Inherits a long Id taken from the snowflake generator when the object is created.
    /// </summary>
    protected AggregateRoot()
    {
    }
}

/// <summary>
/// 聚合根基类（带自定义 ID 类型） - 用于自定义 ID 场景
/// </summary>
/// <typeparam name="TId">ID 类型，可以是 int、long、string 或自定义值对象</typeparam>
public abstract class AggregateRoot<TId> : EntityBase, IAggregateRoot
{
    /// <summary>
    /// 实体唯一标识（支持自定义类型）
    /// </summary>
    public TId Id { get; init; }

    /// <summary>
    /// Id is left at default(TId) until an initializer sets it, so a string Id starts as null.
    /// </summary>
    protected AggregateRoot()
    {
    }
}
