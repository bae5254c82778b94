namespace ObreNo.Core.Attributes;

/// <summary>
/// 标记 Response DTO 的 DateTime 属性应用 TimeZoneMiddleware 里的时区进行转换
/// 查询 API 返回时自动将数据库时间（UTC）转换为服务时区时间
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class TimeZoneAwareAttribute : Attribute
{
}
