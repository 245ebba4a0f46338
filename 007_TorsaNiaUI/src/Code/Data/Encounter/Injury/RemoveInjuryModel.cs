/*
 * Request to remove an injury from an encounter; the encInjId argument is stored in
 * PatientInjuryId.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Injury;

public sealed class RemoveInjuryModel : RemoveInjuryModelBase
{
    public RemoveInjuryModel(int encInjId, EncounterModel enc)
    {
        PatientInjuryId = encInjId;
        EncounterNoteId = enc.EncounterNoteId;
        EncounterNoteRowVersion = enc.EncounterNoteRowVersion;
    }
}
