// Stand-in for the framework's lookup helpers: the marks of a lookup entity, and the active entries of a
// lookup with the ones a record already uses.
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    /// <summary>An entity a lookup list shows: DisplayProperty names the property to show.</summary>
    public interface ILookup
    {
        object this[string propertyName] { get; }

        string DisplayProperty { get; }
    }

    public class LookupHelper
    {
        private readonly IEntityFinder finder;

        public LookupHelper(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The active entities, and those of selectedIds even when inactive.</summary>
        public List<T> GetActiveAndSelected<T>(List<int> selectedIds) where T : EntityBase
        {
            string key = EntityMap.For(typeof(T)).KeyField;
            List<T> active = finder.Search<T>("", new Predicate("ACTIVE", Operator.Equal, true));
            List<T> selected = selectedIds.Count == 0 ? new List<T>() : finder.Search<T>("", new Predicate(key, Operator.In, selectedIds));
            return active.Concat(selected.Where(s => active.All(a => a.UniqueNumber != s.UniqueNumber))).ToList();
        }
    }
}

namespace SelveMex.Common.BLL
{
    /// <summary>Holds the mark of an entity that can be made inactive.</summary>
    public static class Active
    {
        public interface IActive
        {
            bool? Active { get; }
        }
    }
}
