/*
 * Class-based enumeration whose members are the public static fields a subclass declares. They are
 * found by reflection and looked up by Value, or by Name ignoring case. Equality requires the same
 * runtime type and Value, and comparison orders by Value. Implicit conversions expose the Value
 * and the Name.
 */
using System.Reflection;
namespace ObreNo.Core.Primitives;

/// <summary>
/// 智能枚举基类，替代传统枚举以实现更丰富的行为和约束验证。
/// <para>
/// 所有派生类应将构造函数声明为 <c>protected</c> 或 <c>private</c>，
/// 以防止外部代码创建非法的枚举值。
/// </para>
/// </summary>
public abstract class Enumeration : IComparable
{
    /// <summary>
    /// 枚举的整数值，在同一类型的所有子类中必须唯一
    /// </summary>
    public int Value { get; }

    /// <summary>
    /// 枚举的名称
    /// </summary>
    public string Name { get; }

    protected Enumeration(int value, string name)
    {
        Value = value;
        Name = name;
    }

    /// <summary>
    /// 返回此枚举的字符串表示（与 <see cref="Name"/> 相同）
    /// </summary>
    public override string ToString() => Name;

    /// <summary>
    /// 获取该枚举类型的所有定义值
    /// </summary>
    public static IEnumerable<T> GetAll<T>() where T : Enumeration
    {
        // Only public static fields declared directly on T are read; static properties and
        // inherited fields are ignored. Cast<T> throws if any such field holds another type, and
        // every call reflects again.
        return typeof(T)
            .GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
            .Select(f => f.GetValue(null))
            .Cast<T>();
    }

    /// <summary>
    /// 根据整数值获取枚举实例
    /// </summary>
    /// <exception cref="InvalidOperationException">值不存在时抛出</exception>
    public static T FromValue<T>(int value) where T : Enumeration
    {
        // Delegates to Parse so a missing value throws with the text "'7' is not a valid value in
        // T".
        return Parse<T, int>(value, "value", item => item.Value == value);
    }

    /// <summary>
    /// 根据名称获取枚举实例（不区分大小写）
    /// </summary>
    /// <exception cref="InvalidOperationException">名称不存在时抛出</exception>
    public static T FromName<T>(string name) where T : Enumeration
    {
        return Parse<T, string>(name, "name",
            item => item.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// 尝试根据整数值获取枚举实例，不会抛出异常
    /// </summary>
    public static bool TryFromValue<T>(int value, out T result) where T : Enumeration
    {
        // On a miss, result is set to null despite its non-nullable type, so callers must check
        // the return value.
        result = GetAll<T>().FirstOrDefault(e => e.Value == value);
        return result != null;
    }

    /// <summary>
    /// 尝试根据名称获取枚举实例，不会抛出异常（不区分大小写）
    /// </summary>
    public static bool TryFromName<T>(string name, out T result) where T : Enumeration
    {
        result = GetAll<T>().FirstOrDefault(e =>
            e.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        return result != null;
    }

    public override bool Equals(object? obj)
    {
        if (obj is not Enumeration other)
            return false;

        // Two different Enumeration subclasses that share a Value are not equal.
        if (GetType() != other.GetType())
            return false;

        return Value == other.Value;
    }

    /// <summary>
    /// The hash uses only Value, which stays consistent with Equals because equal instances share a
    /// Value.
    /// </summary>
    public override int GetHashCode() => Value.GetHashCode();

    /// <summary>
    /// 按 Value 进行排序（用于 List&lt;T&gt;.Sort() 等场景）
    /// </summary>
    public int CompareTo(object? obj)
    {
        if (obj == null) return 1;
        // The argument is cast without a type check, so a non-Enumeration throws
        // InvalidCastException. Instances of different subclasses are compared purely by Value.
        return Value.CompareTo(((Enumeration)obj).Value);
    }

    public static bool operator ==(Enumeration? left, Enumeration? right)
    {
        // This null handling lets `==` work on null references without calling Equals on null.
        if (left is null && right is null)
            return true;

        if (left is null || right is null)
            return false;

        return left.Equals(right);
    }

    public static bool operator !=(Enumeration? left, Enumeration? right)
        => !(left == right);

    /// <summary>
    /// 隐式转换为整数值
    /// </summary>
    public static implicit operator int(Enumeration enumeration) => enumeration.Value;

    /// <summary>
    /// 隐式转换为字符串名称
    /// </summary>
    public static implicit operator string(Enumeration enumeration) => enumeration.Name;

    private static T Parse<T, TK>(TK searchValue, string searchType, Func<T, bool> predicate)
        where T : Enumeration
    {
        // If several fields share a Value or Name, the first one GetFields returns wins.
        var item = GetAll<T>().FirstOrDefault(predicate);

        if (item == null)
            throw new InvalidOperationException(
                $"'{searchValue}' is not a valid {searchType} in {typeof(T).Name}");

        return item;
    }
}
