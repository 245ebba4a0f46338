/*
 * Builds the diagnosis edit request from the diagnosis id, row version, certainty and specifiers,
 * plus the encounter note id and row version supplied by the caller.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public sealed class EditDiagModel : EditDiagModelBase
{
    public EditDiagModel(DiagnosisModel from, int? encounterNoteId, string? encounterNoteRowVersion)
    {
        DiagnosisId = from.DiagnosisId;
        EncounterNoteId = encounterNoteId;
        EncounterNoteRowVersion = encounterNoteRowVersion;
        RowVersion = from.RowVersion;
        Certainty = from.Certainty;
        Specifiers = from.Specifiers;
    }
}
