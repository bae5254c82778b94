/*
 * Converts integers to and from strings of positional digits in any radix from 2 to 64. Each
 * public method checks the radix, then gets its symbol table from GetAlphabet, which returns
 * either the caller's alphabet or a prefix of the built-in sets. Encoding divides by the radix
 * again and again, collects the remainders least significant first, and then reverses them.
 * Decoding folds the digits left to right into a BigInteger, and the UInt64 and Int64 parsers
 * range-check that result. Negative values are written and read with a leading '-'.
 */
using System.Numerics;
using System.Text;

namespace ObreNo.Core.Extensions;

/// <summary>
/// 基于任意进制的转换
///
/// 1. UInt64 转 任意进制字符串
///  BaseNConverter.ToBase(1234567890123456789UL, 36);
///  
/// 2. Long 转 任意进制字符串
///  BaseNConverter.ToBase(-9876543210123456789L, 62);
///  
/// 3. BigInteger 转 任意进制字符串（需要 System.Numerics 命名空间）
///  BaseNConverter.ToBase(BigInteger.Parse("9223372036854775807123"), 45);
///
/// 4. 任意进制字符串转 BigInteger
///  BaseNConverter.FromBaseToBigInteger("ZZZZZZZ", 36);
/// 
/// 5. 任意进制字符串转 UInt64（如果超出 UInt64 范围会抛出异常）
///  BaseNConverter.FromBaseToUInt64("123456789012abcdef", 16);
/// 
/// 6. 任意进制字符串转 Int64（如果超出 Int64 范围会抛出异常）
///  BaseNConverter.FromBaseToInt64("-42", 10);
/// </summary>
public static class BaseNConverter
{
    private const string Digits36 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
    private const string Digits62 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
    private const string Digits64 = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz+/"; // 64-char set

    // ---------- UInt64 <-> Base N ----------

    /// <summary>
    /// 将 UInt64 转换为任意进制字符串（2..64）。
    /// </summary>
    /// <param name="value">非负整数。</param>
    /// <param name="radix">进制，2 到 64 之间。</param>
    /// <param name="alphabet">可选的自定义符号表（长度必须 >= radix）。如果未提供则使用默认符号集（0-9 A-Z a-z +/）。</param>
    /// <returns>对应进制的字符串</returns>
    public static string ToBase(ulong value, int radix, string? alphabet = null)
    {
        if (radix < 2 || radix > 64) throw new ArgumentOutOfRangeException(nameof(radix), "radix must be between 2 and 64");
        var chars = GetAlphabet(radix, alphabet);

        // Zero would skip the division loop and give an empty string, so it returns the first
        // symbol instead, e.g. "0".
        if (value == 0) return chars[0].ToString();

        // 64 slots are enough because ulong.MaxValue takes 64 digits in base 2, and every higher
        // radix needs fewer.
        Span<char> buffer = stackalloc char[64]; // max digits for ulong in base 2
        int pos = 0;
        ulong v = value;
        while (v > 0)
        {
            // Worked example, 26 in radix 16: 26 % 16 = 10 stores 'A' and v becomes 1; then 1 % 16
            // = 1 stores '1' and v becomes 0. The buffer now holds "A1".
            var rem = (int)(v % (ulong)radix);
            buffer[pos++] = chars[rem];
            v /= (ulong)radix;
        }

        // reverse
        var sb = new StringBuilder(pos);
        // The buffer holds the least significant digit first, so it is read backward, which turns
        // "A1" into "1A".
        for (int i = pos - 1; i >= 0; i--) sb.Append(buffer[i]);
        return sb.ToString();
    }

    /// <summary>
    /// 将 Int64 转换为任意进制字符串，支持负数（带前缀 '-'）。
    /// </summary>
    /// <param name="value">可以为负数的整数。</param>
    /// <param name="radix">进制，2..64。</param>
    /// <param name="alphabet">可选符号表。</param>
    public static string ToBase(long value, int radix, string? alphabet = null)
    {
        if (value >= 0) return ToBase((ulong)value, radix, alphabet);
        // handle negative
        ulong abs = (ulong)(-value);
        // The magnitude is encoded and then prefixed, so -26 in radix 16 becomes "-1A".
        return "-" + ToBase(abs, radix, alphabet);
    }

    // ---------- BigInteger <-> Base N ----------

    /// <summary>
    /// 将任意大整数（支持负数）转换为任意进制字符串。
    /// </summary>
    /// <param name="value">任意大整数。</param>
    /// <param name="radix">进制，2..64。</param>
    /// <param name="alphabet">可选符号表。</param>
    public static string ToBase(BigInteger value, int radix, string? alphabet = null)
    {
        if (radix < 2 || radix > 64) throw new ArgumentOutOfRangeException(nameof(radix), "radix must be between 2 and 64");
        var chars = GetAlphabet(radix, alphabet);

        if (value.IsZero) return chars[0].ToString();

        bool neg = value.Sign < 0;
        // The sign is removed so that every remainder is non-negative, and it is restored as '-'
        // after the digit loop.
        if (neg) value = BigInteger.Negate(value);

        var sb = new StringBuilder();
        BigInteger r = new BigInteger(radix);

        while (value > 0)
        {
            // The remainder is below the radix, which is at most 64, so the int cast always fits.
            int rem = (int)(value % r);
            sb.Append(chars[rem]);
            value /= r;
        }

        // The '-' is appended last because the whole string is reversed next, which moves it to
        // the front.
        if (neg) sb.Append('-');

        // currently digits are little-endian; reverse
        var digits = sb.ToString().ToCharArray();
        Array.Reverse(digits);
        return new string(digits);
    }

    /// <summary>
    /// 将任意进制字符串解析为 BigInteger（支持前置 '-' 或 '+'）。
    /// 若字符串包含非法字符会抛出 FormatException 或 ArgumentException。
    /// </summary>
    public static BigInteger FromBaseToBigInteger(string s, int radix, string? alphabet = null)
    {
        if (s == null) throw new ArgumentNullException(nameof(s));
        if (radix < 2 || radix > 64) throw new ArgumentOutOfRangeException(nameof(radix), "radix must be between 2 and 64");
        var chars = GetAlphabet(radix, alphabet);

        // Surrounding whitespace is ignored, and whitespace-only input trims to empty and is
        // rejected.
        string trimmed = s.Trim();
        if (trimmed.Length == 0) throw new FormatException("Input string is empty");

        int idx = 0;
        bool neg = false;
        if (trimmed[0] == '+' || trimmed[0] == '-')
        {
            neg = trimmed[0] == '-';
            idx = 1;
            // A lone sign has no digits, so it is refused.
            if (trimmed.Length == 1) throw new FormatException("Invalid input");
        }

        BigInteger r = new BigInteger(radix);
        BigInteger res = BigInteger.Zero;

        for (int i = idx; i < trimmed.Length; i++)
        {
            char c = trimmed[i];
            // Matching is case-sensitive, so with the default radix 16 table "0123456789ABCDEF", a
            // lowercase 'f' is not found and the input is rejected.
            int digit = IndexOf(chars, c);
            // The upper bound matters for custom alphabets longer than the radix: symbols at or
            // past the radix position are refused.
            if (digit < 0 || digit >= radix)
                throw new FormatException($"Invalid character '{c}' for radix {radix}");
            // Horner's rule, e.g. "1A" in radix 16: 0 * 16 + 1 = 1, then 1 * 16 + 10 = 26.
            res = res * r + digit;
        }

        return neg ? BigInteger.Negate(res) : res;
    }

    // ---------- ParseUInt64 / ParseInt64 ----------

    /// <summary>
    /// 将任意进制字符串解析为 UInt64（不会允许负数）。如果转换后超出 UInt64 范围会抛出 OverflowException。
    /// </summary>
    public static ulong FromBaseToUInt64(string s, int radix, string? alphabet = null)
    {
        BigInteger bi = FromBaseToBigInteger(s, radix, alphabet);
        if (bi.Sign < 0) throw new OverflowException("Negative value cannot be converted to UInt64");

        // The bound is checked before the cast, so oversized input reports this message and not
        // the cast's own overflow.
        if (bi > BigInteger.Parse(ulong.MaxValue.ToString()))
            throw new OverflowException("Value too large for UInt64");

        return (ulong)bi;
    }

    /// <summary>
    /// 将任意进制字符串解析为 Int64（支持负数）。如果转换后超出 Int64 范围会抛出 OverflowException。
    /// </summary>
    public static long FromBaseToInt64(string s, int radix, string? alphabet = null)
    {
        BigInteger bi = FromBaseToBigInteger(s, radix, alphabet);
        // The same pre-check applies in both directions, so "-9223372036854775808" in radix 10 is
        // accepted and one less than that is rejected.
        if (bi < BigInteger.Parse(long.MinValue.ToString()) || bi > BigInteger.Parse(long.MaxValue.ToString()))
            throw new OverflowException("Value out of range for Int64");
        return (long)bi;
    }

    // ---------- Helpers ----------
    private static char[] GetAlphabet(int radix, string? alphabet)
    {
        if (alphabet != null)
        {
            // Only the length is checked, and the whole custom alphabet is returned; symbols past
            // the radix are never produced and are rejected when decoding.
            if (alphabet.Length < radix) throw new ArgumentException("Alphabet length must be >= radix", nameof(alphabet));
            return alphabet.ToCharArray();
        }

        // 默认符号表
        if (radix <= 36) return Digits36.Substring(0, radix).ToCharArray();
        if (radix <= 62) return Digits62.Substring(0, radix).ToCharArray();

        // radix 为 63 或 64 时用 Digits64（64 字符）
        return Digits64.ToCharArray();
    }

    /// <summary>
    /// Returns the first matching position, or -1 when the symbol is absent, which the caller
    /// treats as an invalid character.
    /// </summary>
    private static int IndexOf(char[] arr, char ch)
    {
        for (int i = 0; i < arr.Length; i++)
            if (arr[i] == ch) return i;
        return -1;
    }
}
