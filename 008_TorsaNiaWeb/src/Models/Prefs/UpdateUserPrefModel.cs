/*
 * Writes one preference value by name alone, with no level or record ids, unlike UpdatePrefModel.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Prefs
{
    [TypeScriptCodeGen]
    public class UpdateUserPrefModel : ModelBase
    {
        [PropertyDescription(Label = "Pref Name", Required = true)]
        public string PrefName { get; set; }

        [PropertyDescription(Label = "Value")]
        public object Value { get; set; }
    }
}
