namespace RenneVik;

/// <summary>
/// Extension methods on sequences.
/// </summary>
public static class EnumerableExtentions
{
    /// <summary>
    /// True when the sequence is not null and holds at least one element.
    /// </summary>
    public static bool HasVal<T>(this IEnumerable<T> source)
    {
        return source != null && source.Any();
    }
}
