/*
 * Wraps a string-to-object preference map with typed readers. MakeKey turns PrefName values into
 * camelCase keys, and each PrefName overload converts the name and then defers to the virtual
 * string overload, which returns null or false for a missing key. Callers passing a raw key string
 * must supply it already in the stored camelCase form.
 */
using System.Drawing;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Prefs
{
    /// <summary>A dictionary containing preferences as returned by
    /// the (new) Preferences service.</summary>
    public class PrefDictionary : Dictionary<string, object>
    {
        /// <summary>
        /// One shared Newtonsoft camel-case strategy turns enum names into the keys the service
        /// uses.
        /// </summary>
        private static readonly Newtonsoft.Json.Serialization.CamelCaseNamingStrategy NamingStrategy = new Newtonsoft.Json.Serialization.CamelCaseNamingStrategy();

        public object this[PrefName prefName]
        {
            get
            {
                var key = MakeKey(prefName);
                // A missing key reads as null instead of throwing; the setter stores under the
                // same camelCase key.
                return ContainsKey(key) ? this[key] : null;
            }
            set => this[MakeKey(prefName)] = value;
        }

        /// <summary>
        /// Compose a key name from a PrefName enum value
        /// </summary>
        public static string MakeKey(PrefName prefName, int? sourceObjectId = null)
        {
            // The api converts property names to camelCase.
            var prefKey = prefName.ToString();
            if (sourceObjectId != null)
            {
                // The source object id is appended before camel-casing, so a member named FooBar
                // with id 7 becomes fooBar_SrcObjectId7, kept apart from the plain fooBar key.
                prefKey += $"_SrcObjectId{sourceObjectId.Value}";
            }

            return NamingStrategy.GetPropertyName(prefKey, false);
        }

        /// <summary>
        /// Fetch an access (boolean) pref for an entity.  For usage makes it easier
        /// to read (GetAccessPref("CanAdd")) than the generic (GetBoolPref)
        /// </summary>
        public bool GetAccessPref(string prefName)
        {
            // The string is used as-is with no camel-casing, so it must match the stored key
            // exactly, for example canView.
            return GetBoolPref(prefName);
        }
        public bool GetAccessPref(PrefName prefName)
        {
            return GetBoolPref(prefName);
        }

        /// <summary>
        /// Fetch an integer pref
        /// </summary>
        public int? GetIntPref(PrefName prefName)
        {
            return GetIntPref(MakeKey(prefName));
        }
        public virtual int? GetIntPref(string prefName)
        {
            if (!ContainsKey(prefName))
            {
                return null;
            }

            var val = base[prefName]?.ToString() ?? "";
            // A null value becomes an empty string and fails to parse, so null, missing and
            // non-numeric values all give null, while 42 or "42" gives 42.
            return int.TryParse(val, out var intVal) ? intVal : null;
        }

        /// <summary>
        /// Fetch a datetime pref
        /// </summary>
        public DateTime? GetDateTimePref(PrefName prefName)
        {
            return GetDateTimePref(MakeKey(prefName));
        }
        public virtual DateTime? GetDateTimePref(string prefName)
        {
            if (!ContainsKey(prefName))
            {
                return null;
            }

            var val = base[prefName]?.ToString();
            // DateTimeOffset.Parse accepts an offset, and .DateTime keeps the written clock time
            // and drops the offset; unparseable text throws.
            return val == null ? null : DateTimeOffset.Parse(val).DateTime;
        }

        public Color? GetColorPref(PrefName prefName)
        {
            return GetColorPref(MakeKey(prefName));
        }
        public virtual Color? GetColorPref(string prefName)
        {
            var intVal = GetIntPref(prefName);
            // The integer is read as packed ARGB, so -16777216 (0xFF000000) gives opaque black.
            return intVal == null ? null : Color.FromArgb(intVal.Value);
        }

        public virtual bool GetBoolPref(string prefName)
        {
            if (!ContainsKey(prefName))
            {
                return false;
            }

            var val = base[prefName]?.ToString() ?? "";
            // TryParse ignores case and leaves false on failure, so only text reading true returns
            // true.
            bool.TryParse(val, out var res);
            return res;
        }
        
        public bool GetBoolPref(PrefName prefName)
        {
            return GetBoolPref(MakeKey(prefName));
        }

        public virtual string GetStringPref(string prefName)
        {
            return ContainsKey(prefName) ? base[prefName]?.ToString() : null;
        }
        public string GetStringPref(PrefName prefName)
        {
            return GetStringPref(MakeKey(prefName));
        }
        
        public T? GetEnumPref<T>(PrefName prefName) where T : struct, Enum
        {
            var val = GetStringPref(prefName);
            if (string.IsNullOrEmpty(val))
            {
                return null;
            }

            // Parsing ignores case and also accepts numeric text; a name that is not in T throws.
            return (T)Enum.Parse(typeof(T), val, true);
        }

        public T GetObjectPref<T>(PrefName prefName) where T: class
        {
            return GetObjectPref<T>(MakeKey(prefName));
        }
        public T GetObjectPref<T>(string prefName) where T: class
        {
            var val = GetStringPref(prefName);
            // The stored text is treated as JSON and deserialized through JsonHelper.
            return string.IsNullOrEmpty(val) ? null : JsonHelper.Deserialize<T>(val);
        }
    }
}
