/*
 * Command carrying the nullable diagnosis model to delete, settable after construction.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Data.Encounter.Diagnosis;

public class DeleteDiagCommand : CommandBase
{
    public DiagnosisModel? Diagnosis { get; set; }
}
