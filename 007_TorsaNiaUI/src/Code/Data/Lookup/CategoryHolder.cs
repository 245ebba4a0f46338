using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Lookup
{
    public class CategoryHolder
    {
        public CategoryHolder(LookupCategory category, IEnumerable<LookupInfo> lookups)
        {
            Category = category;
            // A null list becomes empty; lookups are sorted by display name.
            Lookups = (lookups?.ToList() ?? new()).OrderBy(l => l.DisplayName).ToList();
        }

        /// <summary>
        /// The <see cref="LookupCategory"/>
        /// </summary>
        public LookupCategory Category { get; set; }
        /// <summary>
        /// The string Category Name
        /// </summary>
        public string DisplayName => Category.GetEnumDescription();
        /// <summary>
        /// The list of lookups and text
        /// </summary>
        public List<LookupInfo> Lookups { get; }
    }
}
