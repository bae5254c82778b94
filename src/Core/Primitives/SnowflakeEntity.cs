/*
 * Entity whose long Id is taken from the shared generator when the object is constructed. init
 * lets an explicit Id replace it, but the initializer still draws one.
 */
using ObreNo.Core.Extensions;

namespace ObreNo.Core.Primitives;

/// <summary>
/// 基于雪花算法生成唯一ID的实体基类
/// </summary>
public abstract class SnowflakeEntity : EntityBase
{
    private static readonly Lazy<SnowflakeIdGenerator> _snowflake = new(() => SnowflakeIdGenerator.Instance);
    public long Id { get; init;} = _snowflake.Value.NextId();

    protected SnowflakeEntity() { }
}
