// Stand-in for Telerik.DataSource.Extensions: the collection helper the UI calls.
namespace Telerik.DataSource.Extensions
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items.ToList())
            {
                collection.Add(item);
            }
        }
    }
}
