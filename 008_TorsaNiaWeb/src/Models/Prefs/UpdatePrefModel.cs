/*
 * Writes one preference value. It uses the same name, level and record ids as FetchPrefModel, plus
 * Value, which is typed object so a value of any preference type can be sent without conversion
 * here.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Prefs
{
    [TypeScriptCodeGen]
    public class UpdatePrefModel : ModelBase
    {
        [PropertyDescription(Label = "Pref Name", Required = true)]
        public string PrefName { get; set; }

        [PropertyDescription(Label = "Pref Level", Required = true)]
        public PrefLevel PrefLevel { get; set; }

        [PropertyDescription(Label = "Record Id1", Required = true)]
        public int? RecordId1 { get; set; }

        [PropertyDescription(Label = "Record Id2")]
        public int? RecordId2 { get; set; }

        [PropertyDescription(Label = "Value")]
        public object Value { get; set; }
    }
}
