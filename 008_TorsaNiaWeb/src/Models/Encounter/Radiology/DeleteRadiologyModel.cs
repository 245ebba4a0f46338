using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Radiology;
using EvmeTra.WebAPI.Common.Models;
using System;
using TorsaNia.Common.BLL.Modules;
using SelveMex.Common.BLL.Lookup;
using TorsaNia.Common.BLL.Modules.Tables;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using TorsaNia.Common.BLL.Modules.Others;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Documents;
using TorsaNia.Common.BLL.Inventory;
using SelveMex.Common.BLL.Logging;
using SelveMex.Common.BLL.Clinical;
using SelveMex.Common.BLL.UploadData;
using TorsaNia.Common.BLL.Imaging;

namespace TorsaNia.Web.Models.Encounter.Radiology
{
    /// <summary>
    /// Delete request for a radiology order. The encounter note id and row version travel with it
    /// so the change is tied to a specific version of the note.
    /// </summary>
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class DeleteRadiologyModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Radiology Id", Required = true)]
        public int? RadiologyId { get; set; }


        /// <summary>
        /// Straight field copy; Required checks come from the attributes, not from this method.
        /// </summary>
        public DeleteRadiologyArg ToDeleteRadiologyArg()
        {
            return new DeleteRadiologyArg()
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                RadiologyId = RadiologyId,
            };
        }

    }
}
