/*
 * Links a patient injury to an encounter, taking the note id and row version from the given
 * EncounterModel.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Injury;

public sealed class AssociateInjuryModel : AssociateInjuryModelBase
{
    public AssociateInjuryModel(int patInjId, EncounterModel enc)
    {
        PatientInjuryId = patInjId;
        EncounterNoteId = enc.EncounterNoteId;
        EncounterNoteRowVersion = enc.EncounterNoteRowVersion;
    }
}
