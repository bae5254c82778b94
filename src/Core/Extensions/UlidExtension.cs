/*
 * Wraps ULID creation, validation and System.Text.Json support. New ULIDs are returned as their
 * text form. IsValidUlid checks the length and then attempts a parse. UlidJsonConverter reads and
 * writes Ulid values as JSON strings, and WithUlidConverters adds it to a set of serializer
 * options.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace ObreNo.Core.Extensions;

public static class UlidExtension
{
    /// <summary>
    /// 创建新的 ULID 字符串（26字符）
    /// </summary>
    public static string NewUlidString()
    {
        return Ulid.NewUlid().ToString();
    }

    /// <summary>
    /// 基于指定时间戳创建 ULID
    /// </summary>
    /// <param name="timestamp">指定时间</param>
    public static string NewUlidString(DateTimeOffset timestamp)
    {
        return Ulid.NewUlid(timestamp).ToString();
    }

    /// <summary>
    /// 检查字符串是否为有效 ULID
    /// </summary>
    /// <param name="value">ULID 字符串</param>
    public static bool IsValidUlid(string value)
    {
        // Checking for the 26-character text length first avoids the exception path for obvious
        // mismatches.
        if (string.IsNullOrEmpty(value) || value.Length != 26)
            return false;

        try
        {
            Ulid.Parse(value);
            return true;
        }
        catch
        {
            // Any parse exception is turned into false.
            return false;
        }
    }

    /// <summary>
    /// 配置 JSON 序列化器支持 ULID
    /// </summary>
    public static JsonSerializerOptions WithUlidConverters(this JsonSerializerOptions options)
    {
        // Mutates and returns the same options instance so calls can be chained. System.Text.Json
        // rejects this change once the options have been used for serialization.
        options.Converters.Add(new UlidJsonConverter());
        return options;
    }
}

/// <summary>
/// ULID 系统文本 JSON 转换器
/// </summary>
public class UlidJsonConverter : JsonConverter<Ulid>
{
    public override Ulid Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        var str = reader.GetString();
        // A JSON null becomes Ulid.Empty instead of an error, while malformed text still throws
        // from Parse.
        return str == null ? System.Ulid.Empty : System.Ulid.Parse(str);
    }

    public override void Write(Utf8JsonWriter writer, Ulid value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString());
    }
}
