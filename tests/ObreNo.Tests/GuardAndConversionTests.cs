/*
 * Tests the Ensure guard methods, BaseNConverter, the year-month parser and ToSnakeCase. The guard
 * tests run each guard once with passing input and once with failing input, checking both the
 * exception type and that ParamName is the name passed in. The conversion tests round-trip
 * boundary values, such as the extremes of long and ulong, and check which errors bad digits,
 * signs, radixes and alphabets raise.
 */
using System.Numerics;
using ObreNo.Core;
using ObreNo.Core.Extensions;
using Xunit;

namespace ObreNo.Tests;

public class GuardAndConversionTests
{
    /// <summary>
    /// Assert.Throws matches the exact type, so a guard that threw a subclass such as
    /// ArgumentNullException where ArgumentException is expected would fail here.
    /// </summary>
    private static void AssertThrowsFor<T>(Action guard) where T : ArgumentException
        => Assert.Equal("p", Assert.Throws<T>(guard).ParamName);

    [Fact]
    public void Ensure_LetsGoodInputThrough()
    {
        Ensure.NotNull("x", "p");
        // A single space passes NotNullOrEmpty but fails NotNullOrWhiteSpace below, which is the
        // difference between the two guards.
        Ensure.NotNullOrEmpty(" ", "p");
        Ensure.NotNullOrWhiteSpace("x", "p");
        Ensure.GreaterThanZero(1, "p");
        // Zero passes GreaterThanOrEqualToZero yet is refused by GreaterThanZero, so zero is the
        // boundary between them.
        Ensure.GreaterThanOrEqualToZero(0, "p");
        Ensure.That(true, "p");
        Ensure.NotEmpty(new[] { 1 }, "p");
        Ensure.InRange(1, 1, 5, "p");
        // Both bounds of InRange are inclusive: 1 and 5 pass, while 0 and 6 throw.
        Ensure.InRange(5, 1, 5, "p");
        Ensure.Equal("abc", "abc", "p");
    }

    [Fact]
    public void Ensure_ThrowsItsDocumentedExceptionNamingTheParameter()
    {
        AssertThrowsFor<ArgumentNullException>(() => Ensure.NotNull<string>(null, "p"));
        AssertThrowsFor<ArgumentException>(() => Ensure.NotNullOrEmpty("", "p"));
        AssertThrowsFor<ArgumentException>(() => Ensure.NotNullOrWhiteSpace(" ", "p"));
        AssertThrowsFor<ArgumentOutOfRangeException>(() => Ensure.GreaterThanZero(0, "p"));
        AssertThrowsFor<ArgumentOutOfRangeException>(() => Ensure.GreaterThanOrEqualToZero(-1, "p"));
        AssertThrowsFor<ArgumentException>(() => Ensure.That(false, "p"));
        AssertThrowsFor<ArgumentException>(() => Ensure.NotEmpty(Array.Empty<int>(), "p"));
        AssertThrowsFor<ArgumentOutOfRangeException>(() => Ensure.InRange(0, 1, 5, "p"));
        AssertThrowsFor<ArgumentOutOfRangeException>(() => Ensure.InRange(6, 1, 5, "p"));
        // Equal compares case-sensitively, so abc and ABC differ.
        AssertThrowsFor<ArgumentException>(() => Ensure.Equal("abc", "ABC", "p"));
    }

    [Fact]
    public void BaseN_ConvertsToAnyRadixAndBack()
    {
        // 255 is 15 times 16 plus 15, so both digits are F, written in upper case.
        Assert.Equal("FF", BaseNConverter.ToBase(255UL, 16));
        Assert.Equal("-42", BaseNConverter.ToBase(-42L, 10));
        Assert.Equal("0", BaseNConverter.ToBase(0L, 2));
        // Digits past 9 run through upper-case letters, so Z is 35 and 1Z is 1 times 36 plus 35,
        // which is 71.
        Assert.Equal(71UL, BaseNConverter.FromBaseToUInt64("1Z", 36));
        Assert.Equal(-42L, BaseNConverter.FromBaseToInt64("-42", 10));
        // long.MinValue has no positive counterpart in long, so round-tripping it checks that the
        // sign is handled without negating the value.
        Assert.Equal(long.MinValue, BaseNConverter.FromBaseToInt64(BaseNConverter.ToBase(long.MinValue, 62), 62));
        Assert.Equal(ulong.MaxValue, BaseNConverter.FromBaseToUInt64(BaseNConverter.ToBase(ulong.MaxValue, 2), 2));
        // With the alphabet ab, a is 0 and b is 1, so 5, which is 101 in binary, becomes bab.
        Assert.Equal("bab", BaseNConverter.ToBase(5UL, 2, "ab"));

        var big = BigInteger.Parse("-9223372036854775807123");
        // A negative value beyond the range of long takes the BigInteger path at radix 64, the
        // largest radix that is accepted.
        Assert.Equal(big, BaseNConverter.FromBaseToBigInteger(BaseNConverter.ToBase(big, 64), 64));
    }

    [Fact]
    public void BaseN_RefusesBadRadixCharactersSignsOverflowAndShortAlphabets()
    {
        // Radix 1 and radix 65 are refused, so the valid range is 2 to 64.
        Assert.Throws<ArgumentOutOfRangeException>(() => BaseNConverter.ToBase(1UL, 1));
        Assert.Throws<ArgumentOutOfRangeException>(() => BaseNConverter.ToBase(BigInteger.One, 65));
        Assert.Throws<ArgumentOutOfRangeException>(() => BaseNConverter.FromBaseToBigInteger("1", 65));
        Assert.Throws<FormatException>(() => BaseNConverter.FromBaseToUInt64("ff", 16));
        // The digit 2 is not valid in base 2, which is a format error rather than an overflow.
        Assert.Throws<FormatException>(() => BaseNConverter.FromBaseToUInt64("12", 2));
        Assert.Throws<FormatException>(() => BaseNConverter.FromBaseToInt64("-", 10));
        Assert.Throws<FormatException>(() => BaseNConverter.FromBaseToInt64("  ", 10));
        Assert.Throws<OverflowException>(() => BaseNConverter.FromBaseToUInt64("18446744073709551616", 10));
        // A minus sign is refused for the unsigned result with OverflowException, not
        // FormatException.
        Assert.Throws<OverflowException>(() => BaseNConverter.FromBaseToUInt64("-1", 10));
        Assert.Throws<OverflowException>(() => BaseNConverter.FromBaseToInt64("9223372036854775808", 10));
        // An alphabet shorter than the radix is refused, and the exception names the parameter
        // alphabet.
        Assert.Equal("alphabet", Assert.Throws<ArgumentException>(() => BaseNConverter.ToBase(5UL, 3, "ab")).ParamName);
    }

    [Fact]
    public void ParseYearMonthString_GivesTheFirstOfTheMonth_AndRefusesBadInput()
    {
        Assert.Equal(new DateTime(2026, 7, 1), DateTimeExtension.ParseYearMonthString("2026-07"));
        // Empty input, a wrong separator and month 13 each raise a different exception type, and
        // the exact-type match tells them apart.
        Assert.Throws<ArgumentException>(() => DateTimeExtension.ParseYearMonthString(""));
        Assert.Throws<FormatException>(() => DateTimeExtension.ParseYearMonthString("2026/07"));
        Assert.Throws<ArgumentOutOfRangeException>(() => DateTimeExtension.ParseYearMonthString("2026-13"));
    }

    [Fact]
    public void ToSnakeCase_SplitsWordsAndKeepsNullAndEmpty()
    {
        Assert.Equal("updated_at", "UpdatedAt".ToSnakeCase());
        // null is returned as null rather than refused, and an empty string stays empty.
        Assert.Null(((string)null!).ToSnakeCase());
        Assert.Equal("", "".ToSnakeCase());
    }
}
