namespace TorsaNia.UI.Code.Util;

public static class LinqExtensions
{
    /// <summary>
    /// A null source is skipped rather than throwing. A null action still throws on the first item.
    /// </summary>
    public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
    {
        if (source == null)
        {
            return;
        }
        foreach (var item in source)
        {
            action(item);
        }
    }

    public static List<object> AsObjectList<T>(this IEnumerable<T> source)
    {
        return source.Select(x => (object)x).ToList();
    }
    
    /// <summary>
    /// Splits a List into a List of List's with an up to a given size [chunkSize]
    /// </summary>
    /// <param name="chunkSize">The maximum size of the lists inside the parent List</param>
    public static List<List<T>> ChunkBy<T>(this List<T> source, int chunkSize)
    {
        // Items are grouped by index divided by chunkSize. Ten items with a size of 4 give chunks
        // of 4, 4 and 2. A chunkSize of 0 throws on division.
        return source
            .Select((x, i) => new { Index = i, Value = x })
            .GroupBy(x => x.Index / chunkSize)
            .Select(x => x.Select(v => v.Value).ToList())
            .ToList();
    }
}
