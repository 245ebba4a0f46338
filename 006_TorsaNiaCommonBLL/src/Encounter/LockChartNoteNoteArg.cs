/*
 * Holds the data for locking one chart note part. The note id and row version identify the note,
 * PartId and AssociateTag pick the part, and LockChartNoteNote passes those two and
 * OriginalLockMsg to the note updater.
 */
using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Encounter
{
    public class LockChartNoteNoteArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription( Label = "Encounter Note Id", Required = true )]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription( Label = "ChartNote Row Version", Required = true )]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription( Label = "Original Lock Message" )]
        public string OriginalLockMsg { get; set; }

        [PropertyDescription( Label = "Part Id", Required = true )]
        public string PartId { get; set; }

        [PropertyDescription( Label = "Associate Tag", Required = true )]
        public string AssociateTag { get; set; }
    }
}
