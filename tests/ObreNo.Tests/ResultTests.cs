/*
 * Tests ApiResult and ApiResult of T: the factories' codes and messages, the conversion to bool,
 * and the chaining methods on success and on failure. It then checks how DomainException and
 * NotFoundException turn into results, how PageQuery clamps its paging values and refreshes its
 * timestamp, and how PageResult carries its paging figures through Map and WithSummary.
 */
using ObreNo.Core.Primitives;
using Xunit;

namespace ObreNo.Tests;

public class ResultTests
{
    [Fact]
    public void ApiResult_FactoriesGiveTheirCodeAndMessage()
    {
        Assert.Equal((200, "done"), (ApiResult.Success("done").Code, ApiResult.Success("done").Message));
        Assert.Equal((401, "未授权访问"), (ApiResult.Unauthorized().Code, ApiResult.Unauthorized().Message));
        Assert.Equal((403, "禁止访问"), (ApiResult.Forbidden().Code, ApiResult.Forbidden().Message));
        // With an id, NotFound adds (Id=5) after the entity name; without one the message stops at
        // the name.
        Assert.Equal((404, "未找到 User (Id=5)"), (ApiResult.NotFound("User", 5).Code, ApiResult.NotFound("User", 5).Message));
        Assert.Equal("未找到 User", ApiResult.NotFound("User").Message);
        Assert.Equal((409, "taken"), (ApiResult.Conflict("taken").Code, ApiResult.Conflict("taken").Message));
        Assert.Equal((500, "boom"), (ApiResult.Error("boom").Code, ApiResult.Error("boom").Message));
        Assert.Equal((403, "禁止访问"), (ApiResult<int>.Forbidden().Code, ApiResult<int>.Forbidden().Message));
        Assert.Equal((404, "未找到 User"), (ApiResult<int>.NotFound("User").Code, ApiResult<int>.NotFound("User").Message));

        // A single-message BadRequest has an empty Errors list.
        var single = ApiResult.BadRequest("bad");
        Assert.Equal((400, "bad"), (single.Code, single.Message));
        Assert.Empty(single.Errors);
        // With a list of errors, the first becomes Message and all of them stay in Errors.
        var many = ApiResult<int>.BadRequest(new[] { "first", "second" });
        Assert.Equal((400, "first"), (many.Code, many.Message));
        Assert.Equal(new[] { "first", "second" }, many.Errors);
        // An empty error list leaves Message null.
        Assert.Null(ApiResult.BadRequest(Array.Empty<string>()).Message);
    }

    [Fact]
    public void ApiResult_IsTrueOnlyOnSuccess()
    {
        // A result converts to bool, true for Success and false for Error.
        Assert.True(ApiResult.Success());
        Assert.False(ApiResult.Error("boom"));
    }

    [Fact]
    public void ApiResultOfT_ChainsOnSuccess()
    {
        var result = ApiResult<int>.Success(4);
        var tapped = 0;

        // Map doubles 4 to 8, and Bind returns the inner result as it is, including its failure
        // code.
        Assert.Equal(8, result.Map(v => v * 2).Data);
        Assert.Equal(404, result.Bind(_ => ApiResult<string>.NotFound("X")).Code);
        Assert.Equal("4!", result.Bind(v => ApiResult<string>.Success(v + "!")).Data);
        Assert.Equal("ok 4", result.Match(v => "ok " + v, r => "fail"));
        // Tap runs the success action with the value and returns the same instance.
        Assert.Same(result, result.Tap(v => tapped = v, _ => tapped = -1));
        Assert.Equal(4, tapped);
        Assert.Equal(4, result.GetValueOrDefault(9));
    }

    [Fact]
    public void ApiResultOfT_PassesFailuresOnUnchanged()
    {
        var failure = ApiResult<int>.BadRequest(new[] { "a", "b" });
        string? tapped = null;

        // The delegates here throw if they are ever called, so the assertions prove that a failure
        // skips them and copies code, message and errors into the new result type.
        var mapped = failure.Map<string>(_ => throw new InvalidOperationException());
        Assert.Equal((400, "a"), (mapped.Code, mapped.Message));
        Assert.Equal(new[] { "a", "b" }, mapped.Errors);
        Assert.Equal(400, failure.Bind<string>(_ => throw new InvalidOperationException()).Code);
        Assert.Equal("fail 400", failure.Match(_ => "ok", r => "fail " + r.Code));
        // On failure, Tap passes the Message, here the first error a, to the second action.
        failure.Tap(_ => tapped = "success", m => tapped = m);
        Assert.Equal("a", tapped);
        Assert.Equal(9, failure.GetValueOrDefault(9));
        Assert.Equal(409, ApiResult<int>.FromResult(ApiResult.Conflict("taken")).Code);
        // FromResult copies a failed non-generic result but refuses a successful one.
        Assert.Throws<InvalidOperationException>(() => ApiResult<int>.FromResult(ApiResult.Success()));
        // A null mapper is refused even when the result is a failure.
        Assert.Throws<ArgumentNullException>(() => failure.Map<int>(null!));
    }

    /// <summary>
    /// Known status codes map to results with the same code, and any other code, such as 422,
    /// becomes 400.
    /// </summary>
    [Theory]
    [InlineData(401, 401)]
    [InlineData(403, 403)]
    [InlineData(404, 404)]
    [InlineData(409, 409)]
    [InlineData(500, 500)]
    [InlineData(422, 400)]
    public void DomainException_MapsItsStatusToAnApiResult(int status, int expected)
    {
        var result = new DomainException("went wrong", status).ToApiResult();

        Assert.Equal(expected, result.Code);
        Assert.Equal("went wrong", result.Message);
    }

    [Fact]
    public void NotFoundException_HasApiResultNotFoundsMessage()
    {
        var result = new NotFoundException("User", 5).ToApiResult();

        Assert.Equal(404, result.Code);
        Assert.Equal(ApiResult.NotFound("User", 5).Message, result.Message);
    }

    [Fact]
    public void PageQuery_ClampsPaging_AndRefreshesTheTimestampOnlyOnPageOne()
    {
        // A page index and page size of 0 are raised to 1, and a page size of 500 is capped at
        // 100.
        var query = new PageQuery { PageIndex = 0, PageSize = 0, Timestamp = 0 };
        Assert.Equal((1, 1), (query.PageIndex, query.PageSize));
        query.PageSize = 500;
        Assert.Equal(100, query.PageSize);
        // A Timestamp of 0 gives this fixed instant as PageTime.
        Assert.Equal(new DateTimeOffset(2026, 1, 1, 0, 0, 0, TimeSpan.Zero), query.PageTime);

        query.PageIndex = 2;
        query.RefreshTimestamp();
        Assert.Equal(0, query.Timestamp);
        query.PageIndex = 1;
        // RefreshTimestamp does nothing on page 2 and sets a positive timestamp only on page 1.
        query.RefreshTimestamp();
        Assert.True(query.Timestamp > 0);
    }

    [Fact]
    public void PageResult_MapAndWithSummaryCarryThePagingFigures()
    {
        var page = new PageResult<int>(new[] { 1, 2 }, 12, 3, 2, 99.5);

        // Both Map calls and WithSummary keep the total, page index, page size and timestamp, and
        // the summary set between the two Map calls survives the second one.
        var mapped = page.Map(i => "#" + i).WithSummary("sum").Map(s => s + "!");

        Assert.Equal(new[] { "#1!", "#2!" }, mapped.Items);
        Assert.Equal(("sum", 12, 3, 2, 99.5), (mapped.Summary, mapped.TotalCount, mapped.PageIndex, mapped.PageSize, mapped.Timestamp));

        // Empty gives no items and a total of 0, and it takes a fresh positive timestamp unless
        // one is passed in.
        var empty = PageResult<int>.Empty(2, 10);
        Assert.Empty(empty.Items);
        Assert.Equal((0, 2, 10), (empty.TotalCount, empty.PageIndex, empty.PageSize));
        Assert.True(empty.Timestamp > 0);
        Assert.Equal(7, PageResult<int>.Empty(timestamp: 7).Timestamp);
    }
}
