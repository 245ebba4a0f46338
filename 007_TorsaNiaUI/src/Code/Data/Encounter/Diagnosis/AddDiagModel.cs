/*
 * Builds the request for adding a diagnosis to an encounter note, taking code, certainty and
 * specifiers from a DiagnosisModel and the note id and row version from the caller.
 */
using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public class AddDiagModel : AddDiagModelBase
{
    public AddDiagModel() { }

    /// <summary>
    /// When no actionGuid is passed, ActionGuid is left null.
    /// </summary>
    public AddDiagModel(DiagnosisModel from, int? encounterNoteId, string? encounterNoteRowVersion, string? actionGuid = null)
    {
        EncounterNoteId = encounterNoteId;
        EncounterNoteRowVersion = encounterNoteRowVersion;
        DiagnosticCodeId = from.DiagnosticCodeId;
        Certainty = from.Certainty;
        Specifiers = from.Specifiers;
        ActionGuid = actionGuid;
    }
}
