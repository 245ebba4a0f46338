/*
 * Describes a lock message for one part of an encounter note. The note id, row version, part id
 * and associate tag are marked required and the original lock message is optional, and ToUpdateArg
 * maps all of them to a LockChartNoteNoteArg.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.Encounter
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class LockChartNoteNoteModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        [PropertyDescription(Label = "Original Lock Message")]
        public string OriginalLockMsg { get; set; }
        [PropertyDescription(Label = "Part Id", Required = true)]
        public string PartId { get; set; }
        [PropertyDescription(Label = "Associate Tag", Required = true)]
        public string AssociateTag { get; set; }

        /// <summary>
        /// Returns a new arg on each call with all five values copied as they are. Nothing here
        /// enforces the Required labels, so a null PartId or AssociateTag is passed on as null.
        /// </summary>
        public LockChartNoteNoteArg ToUpdateArg()
        {

            var arg = new LockChartNoteNoteArg
            {
                EncounterNoteId = EncounterNoteId,
                EncounterNoteRowVersion = EncounterNoteRowVersion,
                OriginalLockMsg = OriginalLockMsg,
                PartId = PartId,
                AssociateTag = AssociateTag
            };

            return arg;
        }
    }
}
