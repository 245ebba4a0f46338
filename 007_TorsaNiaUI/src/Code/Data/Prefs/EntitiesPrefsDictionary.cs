using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.UI.Code.Data.Prefs
{
    /// <summary>
    /// A dictionary containing preferences for many entities.
    /// Key is the entity name, value is the preferences
    /// </summary>
    public class EntitiesPrefsDictionary: Dictionary<string, EntityPrefDictionary>
    {
        /// <summary>
        /// backend dictionary does case-sensitive matching for keys, which is deadly
        /// in our dictionary where we have camel/pascal-case keys like careTeam and CareTeam
        /// </summary>
        public EntityPrefDictionary GetForKeyIgnoreCase(string key)
        {
            // Linear scan; with keys differing only by case, whichever comes first in enumeration
            // wins.
            var actualKey = Keys.FirstOrDefault(x => string.Compare(x, key, StringComparison.OrdinalIgnoreCase) == 0);
            return actualKey == null ? null : this[actualKey];
        }
    }
}
