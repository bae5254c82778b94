/*
 * Tests EnumHelper, the ForEach extensions for lists and sequences, SnowflakeIdGenerator, the ULID
 * helpers and their JSON converters, and the id and code builders in UserIdHelper. Most assertions
 * pin an exact format or count; the Snowflake test also decodes the worker and datacenter fields
 * from an id's bits.
 */
using System.ComponentModel;
using System.Text.Json;
using ObreNo.Core.Extensions;
using Xunit;

namespace ObreNo.Tests;

public class HelperTests
{
    /// <summary>
    /// Green is 2 and no member holds 1, so the codes shown come from the enum values, not from
    /// their positions; only Red has a Description.
    /// </summary>
    private enum Color
    {
        [Description("Bright red")] Red = 0,
        Green = 2,
    }

    [Fact]
    public void EnumHelper_DescribesListsAndFindsMembers()
    {
        Assert.Equal("Bright red", EnumHelper.GetEnumDescription(Color.Red));
        Assert.Equal("Green", EnumHelper.GetEnumDescription(Color.Green));
        // Each item is Code, the numeric value, then Value, the member name, then Label, the
        // description or, without one, the name again.
        Assert.Equal(new[] { (0, "Red", "Bright red"), (2, "Green", "Green") },
            EnumHelper.ToDropdownItems<Color>().Select(i => (i.Code, i.Value, i.Label)));
        Assert.Equal(new Dictionary<int, string> { [0] = "Bright red", [2] = "Green" }, EnumHelper.ToDictionary<Color>());
        Assert.Equal(Color.Green, EnumHelper.FromCode<Color>(2));
        Assert.Equal(Color.Green, EnumHelper.FromName<Color>("gREEN"));
        // An unknown name gives Red, the member whose value is 0, instead of throwing.
        Assert.Equal(Color.Red, EnumHelper.FromName<Color>("Blue"));
    }

    [Fact]
    public void ForEach_VisitsEveryItemOfAListAndOfALazySequence()
    {
        // Declaring the variable as IList makes the call bind to the extension, because List's own
        // instance ForEach would otherwise be chosen.
        IList<int> list = new List<int> { 1, 2, 3 };
        var seen = new List<int>();
        list.ForEach(seen.Add);
        // The Select turns the range into a lazy sequence that is not a list, so the IEnumerable
        // overload runs.
        Enumerable.Range(4, 2).Select(i => i).ForEach(seen.Add);

        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, seen);
        Assert.Equal(3, list.ForEachWithCount(_ => { }));
        Assert.Equal(2, Enumerable.Range(0, 2).Select(i => i).ForEachWithCount(_ => { }));
    }

    [Fact]
    public void ForEachSafe_CountsItems_AndStopsOrThrowsWhenTheListChanges()
    {
        IList<int> list = new List<int> { 1, 2, 3 };
        Assert.Equal(3, list.ForEachSafe(_ => { }));
        // The list starts as 1, 2, 3; the first call appends a fourth item, so with
        // throwOnModification false the loop stops and reports 1 item, while the default setting
        // throws instead.
        Assert.Equal(1, list.ForEachSafe(list.Add, throwOnModification: false));
        Assert.Throws<InvalidOperationException>(() => list.ForEachSafe(list.Add));
    }

    [Fact]
    public void ListExtensions_RefuseNullArguments()
    {
        IList<int> list = new List<int>();
        Assert.Equal("list", Assert.Throws<ArgumentNullException>(() => ((IList<int>)null!).ForEach(_ => { })).ParamName);
        Assert.Equal("action", Assert.Throws<ArgumentNullException>(() => list.ForEach(null!)).ParamName);
        // The overload for lists names its argument list, and the overload for sequences names it
        // source.
        Assert.Equal("source", Assert.Throws<ArgumentNullException>(() => ((IEnumerable<int>)null!).ForEach(_ => { })).ParamName);
        Assert.Equal("list", Assert.Throws<ArgumentNullException>(() => ((IList<int>)null!).ForEachSafe(_ => { })).ParamName);
        Assert.Equal("action", Assert.Throws<ArgumentNullException>(() => list.ForEachWithCount(null!)).ParamName);
    }

    [Fact]
    public void Snowflake_IdsRiseStrictly_CarryTheirTimeAndLayout()
    {
        var generator = new SnowflakeIdGenerator(datacenterId: 1, workerId: 2);
        var before = DateTimeOffset.FromUnixTimeMilliseconds(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
        // The ids must rise strictly even over 10000 calls, while the fields read below leave only
        // 12 bits under the worker field.
        var ids = Enumerable.Range(0, 10000).Select(_ => generator.NextId()).ToArray();

        Assert.All(ids.Zip(ids.Skip(1)), pair => Assert.True(pair.First < pair.Second));
        Assert.InRange(SnowflakeIdGenerator.ExtractTimestampFromId(ids[0]), before, DateTimeOffset.UtcNow);
        // The worker id sits in the 5 bits starting at bit 12 and the datacenter id in the 5 bits
        // starting at bit 17, so each must be between 0 and 31.
        Assert.Equal(2, (ids[0] >> 12) & 31);
        Assert.Equal(1, (ids[0] >> 17) & 31);

        // Changing the ids on a live generator affects the next id it makes.
        generator.DatacenterId = 3;
        generator.WorkerId = 4;
        var id = generator.NextId();
        Assert.Equal(4, (id >> 12) & 31);
        Assert.Equal(3, (id >> 17) & 31);
    }

    [Fact]
    public void Snowflake_RefusesWorkerOrDatacenterOutsideItsBits()
    {
        Assert.Equal("workerId", Assert.Throws<ArgumentOutOfRangeException>(() => new SnowflakeIdGenerator(0, 32)).ParamName);
        Assert.Equal("datacenterId", Assert.Throws<ArgumentOutOfRangeException>(() => new SnowflakeIdGenerator(-1, 0)).ParamName);
        var generator = new SnowflakeIdGenerator(1, 2);
        Assert.Throws<ArgumentOutOfRangeException>(() => generator.WorkerId = 32);
        Assert.Throws<ArgumentOutOfRangeException>(() => generator.DatacenterId = -1);
        // A refused setter leaves the previous values in place.
        Assert.Equal((1, 2), (generator.DatacenterId, generator.WorkerId));
    }

    [Fact]
    public void Ulid_StringsAreValidAndCarryTheirTime_AndJsonRoundTrips()
    {
        // The fixed time carries a 123-millisecond part, so the round trip shows that the
        // milliseconds survive in the ULID.
        var time = DateTimeOffset.FromUnixTimeMilliseconds(1_780_000_000_123);
        Assert.True(UlidExtension.IsValidUlid(UlidExtension.NewUlidString()));
        Assert.Equal(time, Ulid.Parse(UlidExtension.NewUlidString(time)).Time);
        Assert.False(UlidExtension.IsValidUlid(null!));
        // Strings one character shorter or longer than a ULID are rejected, as is null.
        Assert.False(UlidExtension.IsValidUlid(UlidExtension.NewUlidString()[..25]));
        Assert.False(UlidExtension.IsValidUlid(UlidExtension.NewUlidString() + "0"));

        var options = new JsonSerializerOptions().WithUlidConverters();
        var ulid = Ulid.NewUlid();
        var json = JsonSerializer.Serialize(ulid, options);
        Assert.Equal($"\"{ulid}\"", json);
        Assert.Equal(ulid, JsonSerializer.Deserialize<Ulid>(json, options));
        // A JSON null reads as Ulid.Empty rather than failing.
        Assert.Equal(Ulid.Empty, JsonSerializer.Deserialize<Ulid>("null", options));
    }

    [Fact]
    public void UserIdHelper_BuildsIdsNumbersAndCodesInTheirFormats()
    {
        Assert.Matches("^USR[0-9]+$", UserIdHelper.GenerateUserId());
        Assert.Matches("^U[0-9A-Za-z]{6}$", UserIdHelper.GenerateUserIdShort(6, "U"));
        // Without arguments the short id has no prefix and is 1 to 11 characters long.
        Assert.Matches("^[0-9A-Za-z]{1,11}$", UserIdHelper.GenerateUserIdShort());
        // One hundred 6-character ids are all expected to be distinct.
        Assert.Equal(100, Enumerable.Range(0, 100).Select(_ => UserIdHelper.GenerateUserIdShort(6)).Distinct().Count());
        var member = UserIdHelper.GenerateMemberNumber("VIP");
        Assert.Matches("^VIP[0-9]{14}$", member);
        // Characters 3 to 10 of the member number are the current UTC date as yyyyMMdd, followed
        // by 6 more digits.
        Assert.Equal(DateTime.UtcNow.ToString("yyyyMMdd"), member.Substring(3, 8));
        // The referral alphabet leaves out I, O, 0 and 1, and a length of 0 is refused.
        Assert.Matches("^[ABCDEFGHJKLMNPQRSTUVWXYZ23456789]{12}$", UserIdHelper.GenerateReferralCode(12));
        Assert.Throws<ArgumentOutOfRangeException>(() => UserIdHelper.GenerateReferralCode(0));
    }
}
