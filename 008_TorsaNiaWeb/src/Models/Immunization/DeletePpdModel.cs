/*
 * Identifies a PPD record to delete by its TB information id and row version, along with the
 * encounter note id and the note's row version. ToDeletePpdArg maps all four values into a
 * DeletePpdArg.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Immunization;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Immunization
{
	[TypeScriptCodeGen]
	public class DeletePpdModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        [PropertyDescription(Label = "ImmTBInfo Id", Required = true)]
        public int? ImmTbInfoId { get; set; }
        [PropertyDescription(Label = "Row Version", Required = true)]
        public string RowVersion { get; set; }

        /// <summary>
        /// Copies all four values, each marked required, unchanged into a fresh arg; the two row
        /// versions travel separately and are not compared here.
        /// </summary>
        public DeletePpdArg ToDeletePpdArg()
        {
            var arg = new DeletePpdArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                ImmTbInfoId = ImmTbInfoId,
                RowVersion = RowVersion
            };

            return arg;
        }
    }
}
