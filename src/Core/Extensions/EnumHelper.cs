/*
 * Reads enum members through reflection and labels each one with its DescriptionAttribute text,
 * falling back to the member name. It builds dropdown item lists and code-to-label dictionaries
 * from those labels, and maps an int code or a name back to a value. ToDropdownItems and
 * ToDictionary both get their labels from GetEnumDescription.
 */
using System.ComponentModel;

namespace ObreNo.Core.Extensions;

/// <summary>
/// 枚举辅助方法
/// </summary>
public static class EnumHelper
{
    /// <summary>
    /// 获取枚举值的 Description 属性
    /// </summary>
    public static string GetEnumDescription(Enum value)
    {
        var field = value.GetType().GetField(value.ToString());
        // A value with no matching named field, such as an undefined number or combined flags,
        // falls back to its ToString() text.
        if (field == null) return value.ToString();

        var attribute = field.GetCustomAttributes(typeof(DescriptionAttribute), false)
            .FirstOrDefault() as DescriptionAttribute;

        return attribute?.Description ?? value.ToString();
    }

    /// <summary>
    /// 将枚举转换为下拉框数据源
    /// </summary>
    public static List<EnumDropdownItem> ToDropdownItems<TEnum>() where TEnum : Enum
    {
        var items = new List<EnumDropdownItem>();
        foreach (Enum item in Enum.GetValues(typeof(TEnum)))
        {
            // Convert.ToInt32 throws OverflowException when an underlying value does not fit in
            // int, such as a uint or long member above int.MaxValue.
            items.Add(new EnumDropdownItem
            {
                Code = Convert.ToInt32(item),
                Value = item.ToString(),
                Label = GetEnumDescription(item)
            });
        }
        return items;
    }

    /// <summary>
    /// 将枚举转换为 Dictionary&lt;int, string&gt;
    /// </summary>
    public static Dictionary<int, string> ToDictionary<TEnum>() where TEnum : Enum
    {
        var dict = new Dictionary<int, string>();
        foreach (Enum item in Enum.GetValues(typeof(TEnum)))
        {
            // Enum.GetValues lists aliased members separately, so two names sharing one number
            // make Add throw ArgumentException for the duplicate key.
            dict.Add(Convert.ToInt32(item), GetEnumDescription(item));
        }
        return dict;
    }

    /// <summary>
    /// 根据 int 值获取枚举
    /// </summary>
    public static TEnum FromCode<TEnum>(int code) where TEnum : Enum
    {
        // The code is not checked against the defined members, so an undefined number still yields
        // a value of the enum type.
        return (TEnum)Enum.ToObject(typeof(TEnum), code);
    }

    /// <summary>
    /// 根据名字获取枚举
    /// </summary>
    public static TEnum FromName<TEnum>(string name) where TEnum : Enum
    {
        // The name is matched case-insensitively. An unknown name returns the zero value, which
        // cannot be told apart from a member whose value is 0.
        return Enum.TryParse(typeof(TEnum), name, true, out var result)
            ? (TEnum)result!
            : default!;
    }
}

/// <summary>
/// 枚举下拉框项
/// </summary>
public class EnumDropdownItem
{
    /// <summary>
    /// 枚举对应的 Code
    /// </summary>
    public int Code { get; set; }

    /// <summary>
    /// 枚举名（如 "Active"）
    /// </summary>
    public string Value { get; set; } = string.Empty;

    /// <summary>
    /// 显示文字（取自 Description）
    /// </summary>
    public string Label { get; set; } = string.Empty;
}
