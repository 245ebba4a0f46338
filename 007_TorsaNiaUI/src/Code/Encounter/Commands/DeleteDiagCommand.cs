namespace TorsaNia.UI.Code.Encounter.Commands;

using Commands;
using Data.Encounter.Diagnosis;

/// <summary>
/// Carries the diagnosis to delete from the note.
/// </summary>
public class DeleteDiagCommand : CommandBase
{
    public DiagnosisModel? Diagnosis { get; set; }
}
