// Stand-in for DevExpress.Blazor.Internal: the collection helpers the UI calls.
namespace DevExpress.Blazor.Internal
{
    public static class CollectionExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
        {
            foreach (var item in items) action(item);
        }

        public static bool TryGetValue<T>(this IList<T> items, int index, out T value)
        {
            var found = index >= 0 && index < items.Count;
            value = found ? items[index] : default;
            return found;
        }
    }
}
