/*
 * Builds user-facing identifiers. User IDs come from the shared SnowflakeIdGenerator.Instance,
 * either as a prefixed decimal string or as a base-62 string trimmed to a length. Member numbers
 * combine the UTC date with a random number, and referral codes map random bytes onto a 32-symbol
 * alphabet.
 */
using System.Security.Cryptography;

namespace ObreNo.Core.Extensions;

public static class UserIdHelper
{
    private const string Base62Chars = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
    /// <summary>
    /// Every call shares the process-wide generator, so the DatacenterId and WorkerId set on
    /// Instance apply here too.
    /// </summary>
    private static readonly SnowflakeIdGenerator _snowflake = SnowflakeIdGenerator.Instance;

    /// <summary>
    /// 使用 Snowflake ID 生成用户ID
    /// 格式示例: "USR7892328476438"
    /// </summary>
    public static string GenerateUserId(string prefix = "USR")
    {
        return prefix + _snowflake.NextIdString();
    }

    /// <summary>
    /// 生成短格式用户ID（Base62编码）
    /// </summary>
    public static string GenerateUserIdShort(int length = 11, string? prefix = null)
    {
        // Snowflake IDs carry a zero sign bit, so the ulong cast keeps the value unchanged.
        string encoded = ToBase62((ulong)_snowflake.NextId());

        // 超出指定长度时只保留末尾（低位）字符，其中含序列号，短时间内多次调用仍不重复
        if (length > 0 && encoded.Length > length)
            encoded = encoded.Substring(encoded.Length - length);

        return string.IsNullOrEmpty(prefix) ? encoded : prefix + encoded;
    }

    private static string ToBase62(ulong value)
    {
        if (value == 0)
            return "0";

        // 62^11 exceeds ulong.MaxValue, so 11 slots hold any value.
        Span<char> buffer = stackalloc char[11]; // ulong 最多 11 位 base62
        int pos = buffer.Length;

        while (value > 0)
        {
            int digit = (int)(value % (ulong)Base62Chars.Length);
            // Digits are filled from the end, so no reversal is needed, and Slice(pos) drops the
            // unused leading slots.
            buffer[--pos] = Base62Chars[digit];
            value /= (ulong)Base62Chars.Length;
        }

        return buffer.Slice(pos).ToString();
    }


    /// <summary>
    /// 创建会员编号（格式: 前缀 + 日期 + 6位随机序号）
    /// </summary>
    public static string GenerateMemberNumber(string prefix = "M")
    {
        var datePart = DateTime.UtcNow.ToString("yyyyMMdd");
        var sequence = RandomNumberGenerator.GetInt32(0, 1000000);
        // The upper bound is exclusive, giving 0 to 999999, and D6 pads, e.g. 42 becomes "000042",
        // so the default result is "M", then 8 date digits, then 6 digits.
        return $"{prefix}{datePart}{sequence:D6}";
    }

    /// <summary>
    /// 创建推荐码（8位大写字母+数字）
    /// </summary>
    public static string GenerateReferralCode(int length = 8)
    {
        const string allowedChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789"; // 排除易混淆的I, O, 1, 0
        ArgumentOutOfRangeException.ThrowIfLessThanOrEqual(length, 0);

        byte[] bytes = new byte[length];
        RandomNumberGenerator.Fill(bytes);

        return string.Create(length, bytes, (span, buffer) =>
        {
            for (int i = 0; i < length; i++)
            {
                // The alphabet has 32 symbols and 256 is a multiple of 32, so byte % 32 gives
                // every symbol the same chance.
                int index = buffer[i] % allowedChars.Length;
                span[i] = allowedChars[index];
            }
        });
    }
}
