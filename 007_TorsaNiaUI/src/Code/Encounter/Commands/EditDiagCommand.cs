/*
 * Carries the diagnosis model to edit; default! marks it as assigned after construction.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;

namespace TorsaNia.UI.Code.Encounter.Commands
{
    public class EditDiagCommand : CommandBase
    {
        public DiagnosisModel Diagnosis { get; set; } = default!;
    }
}
