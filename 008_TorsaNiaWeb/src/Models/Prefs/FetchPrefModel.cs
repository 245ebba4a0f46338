/*
 * Names one preference to read: its name, the level it is stored at and up to two record ids.
 * RecordId1 is required yet nullable, so an absent value stays null rather than becoming 0.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Prefs
{
    [TypeScriptCodeGen]
    public class FetchPrefModel : ModelBase
    {
        [PropertyDescription(Label = "Pref Name", Required = true)]
        public string PrefName { get; set; }

        [PropertyDescription(Label = "Pref Level", Required = true)]
        public PrefLevel PrefLevel { get; set; }

        [PropertyDescription(Label = "Record Id1", Required = true)]
        public int? RecordId1 { get; set; }

        [PropertyDescription(Label = "Record Id2")]
        public int? RecordId2 { get; set; }
    }
}
