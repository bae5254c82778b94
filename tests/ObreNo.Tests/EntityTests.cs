/*
 * Tests the domain building blocks: aggregate roots with generated Snowflake ids and a
 * domain-event list, entities with ULID string ids, value objects compared by their components,
 * class-style enumerations and the role check on CurrentUser. The private nested types give each
 * base class its smallest concrete subclass, so each test exercises only inherited behaviour.
 * Every test builds fresh instances; the only shared state is the static enumeration members.
 */
using ObreNo.Core.Abstractions;
using ObreNo.Core.CurrentUser;
using ObreNo.Core.Extensions;
using ObreNo.Core.Primitives;
using Xunit;

namespace ObreNo.Tests;

public class EntityTests
{
    /// <summary>
    /// Each call to Place adds a new OrderPlaced instance, so two calls leave two events in the
    /// list.
    /// </summary>
    private sealed class Order : AggregateRoot
    {
        public void Place() => AddDomainEvent(new OrderPlaced());
    }

    private sealed class OrderPlaced : DomainEvent { }

    /// <summary>
    /// Invoice uses the string-keyed aggregate base, and the test sets its Id itself instead of
    /// relying on a generated one.
    /// </summary>
    private sealed class Invoice : AggregateRoot<string> { }

    /// <summary>
    /// Note relies on the base class giving each new instance a ULID string id, which the test
    /// checks for uniqueness and format.
    /// </summary>
    private sealed class Note : UlidEntity { }

    private sealed class Money(decimal amount, string currency) : ValueObject
    {
        public override IEnumerable<object?> GetEqualityComponents() { yield return amount; yield return currency; }
    }

    /// <summary>
    /// Price has the same components as Money, so the only difference between them is the subclass,
    /// which the equality test relies on.
    /// </summary>
    private sealed class Price(decimal amount, string currency) : ValueObject
    {
        public override IEnumerable<object?> GetEqualityComponents() { yield return amount; yield return currency; }
    }

    private sealed class Status : Enumeration
    {
        public static readonly Status Active = new(1, "Active");
        public static readonly Status Closed = new(2, "Closed");
        private Status(int value, string name) : base(value, name) { }
    }

    /// <summary>
    /// Level.Low reuses value 1 and the name of Status.Active, so any equality or comparison result
    /// between them comes from the subclass check alone.
    /// </summary>
    private sealed class Level : Enumeration
    {
        public static readonly Level Low = new(1, "Active");
        private Level(int value, string name) : base(value, name) { }
    }

    [Fact]
    public void Aggregate_GetsSnowflakeId_AndCollectsThenClearsDomainEvents()
    {
        // The lower bound is moved back one millisecond because the id holds whole milliseconds,
        // so its timestamp can fall just before an unrounded UtcNow read before the order was
        // made.
        var before = DateTimeOffset.UtcNow.AddMilliseconds(-1);
        var order = new Order();
        order.Place();
        order.Place();

        Assert.NotEqual(order.Id, new Order().Id);
        // The creation time can be read back from the id itself, so it must lie between the
        // instants taken before and after construction.
        Assert.InRange(SnowflakeIdGenerator.ExtractTimestampFromId(order.Id), before, DateTimeOffset.UtcNow);
        Assert.Equal(2, order.DomainEvents.Count);
        Assert.All(order.DomainEvents, e => Assert.IsType<OrderPlaced>(e));

        order.ClearDomainEvents();
        Assert.Empty(order.DomainEvents);
    }

    [Fact]
    public void EntityBase_RemovesEvents_AndRefusesNull()
    {
        var order = new Order();
        var placed = new OrderPlaced();
        // The explicitly added event and the one added by Place are separate instances, and
        // removal goes by reference, so exactly one event remains.
        order.AddDomainEvent(placed);
        order.Place();
        order.RemoveDomainEvent(placed);

        Assert.DoesNotContain(placed, order.DomainEvents);
        Assert.Single(order.DomainEvents);
        // A null event is refused, and the exception names the parameter domainEvent.
        Assert.Equal("domainEvent", Assert.Throws<ArgumentNullException>(() => order.AddDomainEvent(null!)).ParamName);
    }

    [Fact]
    public void Entities_GetDistinctIds_AndBothAggregateKindsAreAggregateRoots()
    {
        Assert.NotEqual(new Note().Id, new Note().Id);
        Assert.True(UlidExtension.IsValidUlid(new Note().Id));
        Assert.Equal("INV-1", new Invoice { Id = "INV-1" }.Id);
        Assert.IsAssignableFrom<IAggregateRoot>(new Order());
        Assert.IsAssignableFrom<IAggregateRoot>(new Invoice());
    }

    [Fact]
    public void ValueObject_ComparesByComponentsTypeAndOrder()
    {
        var money = new Money(5m, "EUR");

        Assert.Equal(new Money(5m, "EUR"), money);
        Assert.True(money == new Money(5m, "EUR"));
        Assert.Equal(new Money(5m, "EUR").GetHashCode(), money.GetHashCode());
        // The explicit type argument lets a Price and a Money go into one comparison; equal amount
        // and currency still do not make them equal.
        Assert.NotEqual<ValueObject>(new Price(5m, "EUR"), money);
        Assert.True(money != new Money(5m, "USD"));
        // ToString writes the subclass name and the components in order, separated by a comma and
        // a space; 5m prints as 5.
        Assert.Equal("Money(5, EUR)", money.ToString());
        // Swapping the components breaks equality, so their order counts, and a null component
        // prints as null.
        Assert.NotEqual(new Pair("a", "b"), new Pair("b", "a"));
        Assert.Equal("Pair(null, b)", new Pair(null, "b").ToString());
    }

    private sealed class Pair(object? first, object? second) : ValueObject
    {
        public override IEnumerable<object?> GetEqualityComponents() { yield return first; yield return second; }
    }

    [Fact]
    public void Enumeration_FindsByValueAndName_AndThrowsOnMiss()
    {
        // GetAll returns the static members in their declaration order, Active before Closed.
        Assert.Equal(new[] { Status.Active, Status.Closed }, Enumeration.GetAll<Status>());
        Assert.Same(Status.Closed, Enumeration.FromValue<Status>(2));
        // Name lookup ignores case, so cLOSED finds Closed.
        Assert.Same(Status.Closed, Enumeration.FromName<Status>("cLOSED"));
        // The throwing lookups fail with InvalidOperationException on a miss, while the Try
        // variants below return false instead.
        Assert.Throws<InvalidOperationException>(() => Enumeration.FromValue<Status>(9));
        Assert.Throws<InvalidOperationException>(() => Enumeration.FromName<Status>("Open"));

        Assert.True(Enumeration.TryFromValue<Status>(1, out var byValue));
        Assert.Same(Status.Active, byValue);
        Assert.True(Enumeration.TryFromName<Status>("active", out var byName));
        Assert.Same(Status.Active, byName);
        Assert.False(Enumeration.TryFromValue<Status>(9, out _));
        Assert.False(Enumeration.TryFromName<Status>("Open", out _));
    }

    [Fact]
    public void Enumeration_EqualityNeedsTheSameSubclass_AndComparesByValue()
    {
        Assert.False(Status.Active.Equals(Level.Low));
        Assert.True(Status.Active == Enumeration.FromValue<Status>(1));
        Assert.True(Status.Active.CompareTo(Status.Closed) < 0);
        // CompareTo looks only at the value, so two members of different subclasses that both hold
        // 1 compare as 0 even though they are not equal, and null ranks below any member.
        Assert.Equal(0, Status.Active.CompareTo(Level.Low));
        Assert.Equal(1, Status.Active.CompareTo(null));
    }

    [Fact]
    public void CurrentUser_IsInRole_IgnoresCase()
    {
        // Roles holds Admin, so the upper-case query matching it shows the comparison ignores
        // case.
        var user = new CurrentUser { Id = 1, UserName = "amy", Roles = new[] { "Admin" } };

        Assert.True(user.IsInRole("ADMIN"));
        Assert.False(user.IsInRole("Editor"));
        Assert.False(CurrentUser.Anonymous.IsInRole("Admin"));
    }
}
