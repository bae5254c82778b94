/*
 * Value object that compares equal when the runtime types match and the components from
 * GetEqualityComponents are equal in order. The hash code and ToString are built from the same
 * components, so the derived class's component list alone defines identity.
 */
using ObreNo.Core.Abstractions;

namespace ObreNo.Core.Primitives;

/// <summary>
/// 值对象基类 - 通过结构相等性判断相等
/// </summary>
public abstract class ValueObject : IValueObject, IEquatable<ValueObject>
{
    /// <summary>
    /// 获取用于相等性比较的所有组件
    /// 派生类必须实现此方法
    /// </summary>
    public abstract IEnumerable<object?> GetEqualityComponents();

    /// <summary>
    /// 类型安全的相等比较
    /// </summary>
    public bool Equals(ValueObject? other)
    {
        if (other is null)
            return false;

        if (GetType() != other.GetType())
            return false;

        // SequenceEqual uses each element's default equality and respects order, so components (1,
        // 2) and (2, 1) are unequal.
        return GetEqualityComponents().SequenceEqual(other.GetEqualityComponents());
    }

    public override bool Equals(object? obj)
    {
        return obj is ValueObject other && Equals(other);
    }

    public override int GetHashCode()
    {
        // Components are folded into HashCode in order, so values that compare equal here produce
        // the same hash; null components are allowed.
        return GetEqualityComponents()
            .Aggregate(new HashCode(), (hash, value) => { hash.Add(value); return hash; })
            .ToHashCode();
    }

    public static bool operator ==(ValueObject? left, ValueObject? right)
    {
        if (left is null && right is null)
            return true;

        if (left is null || right is null)
            return false;

        return left.Equals(right);
    }

    public static bool operator !=(ValueObject? left, ValueObject? right)
        => !(left == right);

    public override string ToString()
    {
        var components = GetEqualityComponents()
            .Select(c => c?.ToString() ?? "null");
        // Produces text such as "Money(10, CNY)", with null components shown as "null".
        return $"{GetType().Name}({string.Join(", ", components)})";
    }
}
