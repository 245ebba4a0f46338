/*
 * Value converters for preference values, one set named for transport and one for storage. The
 * default converters pass values through unchanged, and JObject values are stored as their JSON
 * text. One converter throws on storage for a preference that must not change. The patient
 * workplace navigation layout is deserialized from bytes into a list of item models with Order and
 * WPNavItemId.
 */
using System;
using System.Linq;
using SelveMex.Common.BLL.Patient.Workplace;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Util;
using Newtonsoft.Json.Linq;
using TorsaNia.Web.Models.Prefs;

namespace TorsaNia.Web.Util.Prefs
{
    public static class PrefValueConverters
    {
        public static object DefaultConverterForTransport(object o)
        {
            return o;
        }

        public static object DefaultConverterForStorage(object o)
        {
            return o;
        }

        public static object DefaultJObjectConverterForStorage(object o)
        {
            if (o is JObject jObject)
                return jObject.ToString();

            return o;
        }
        public static object DefaultPreventUpdateConverterForStorage(object o)
        {
            throw new Exception("This pref cannot be updated.");
        }

        public static object ConvertPatientWPNavItemsForTransport(object o)
        {
            // Anything other than a byte array, including null, gives null rather than an error.
            if (!(o is byte[] bytes))
                return null;

            var layout = SerializationHelper.ObjectFromByteArray<PatientWPNavigationLayout>(bytes);
            var wpNavItems = layout.PatientWPItems.ToList();

            return wpNavItems.Select(i => new PatientWPNavItemModel
            {
                Order = i.Order,
                WPNavItemId = i.WPNavItemId
            }).ToList();
        }

    }
}
