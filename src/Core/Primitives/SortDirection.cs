namespace ObreNo.Core.Primitives;

public enum SortDirection
{
    /// <summary>
    /// Asc has underlying value 0 and Desc has value 1.
    /// </summary>
    Asc,
    Desc
}
