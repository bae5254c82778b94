namespace ObreNo.Core.Abstractions;

/// <summary>
/// 值对象接口
/// </summary>
public interface IValueObject
{
    /// <summary>
    /// 获取相等性比较的组件
    /// </summary>
    IEnumerable<object> GetEqualityComponents();
}
