/*
 * Checks that TimeZoneHelper throws before Initialize, and that after it, values go to database
 * time and back again for two database offsets.
 */
using ObreNo.Core.Extensions;
using Xunit;

namespace ObreNo.Tests;

/// <summary>
/// TimeZoneHelper keeps static state, so every test of it stays in this one test.
/// </summary>
public class TimeZoneHelperTests
{
    [Fact]
    public void Conversions_ThrowBeforeInitialize_AndRoundTripAfterIt()
    {
        var local = DateTime.Now;
        // This passes only if nothing else in the test run has already called Initialize.
        Assert.Throws<InvalidOperationException>(() => TimeZoneHelper.ToDatabaseTime(local));
        Assert.Throws<InvalidOperationException>(() => TimeZoneHelper.FromDatabaseTime(local));

        var serviceOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
        // The first offset equals the local one, and the second is three hours ahead, so both a
        // no-shift case and a real shift are covered.
        foreach (var databaseOffset in new[] { serviceOffset, serviceOffset + TimeSpan.FromHours(3) })
        {
            TimeZoneHelper.Initialize(databaseOffset);
            var databaseTime = TimeZoneHelper.ToDatabaseTime(local);

            // Database time is UTC plus the given offset; for example, 12:00 local at UTC+2 with a
            // +5 offset gives 15:00.
            Assert.Equal(local.ToUniversalTime() + databaseOffset, databaseTime);
            Assert.Equal(local, TimeZoneHelper.FromDatabaseTime(databaseTime));
        }
    }
}
