using SelveMex.Common.Shared;

namespace TorsaNia.Common.BLL.Encounter.Radiology
{
    /// <summary>
    /// The radiology order to take off an encounter, and the note locked for it.
    /// </summary>
    public class DeleteRadiologyArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }

        [PropertyDescription(Label = "Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Radiology Id", Required = true)]
        public int? RadiologyId { get; set; }
    }
}
