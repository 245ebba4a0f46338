/*
 * Describes one preference entry: its name, display name, a non-admin update flag, and two
 * object-to-object conversion delegates.
 */
using System;

namespace TorsaNia.Web.Util.Prefs
{
    public class AllowablePref
    {
        public string Name { get; set; }

        public string PrettyName { get; set; }

        public bool NonAdminUpdate { get; set; }

        public Func<object, object> ConvertForTransport { get; set; }

        public Func<object, object> ConvertForStorage { get; set; }
    }
}
