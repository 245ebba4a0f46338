/*
 * Command carrying one settable, nullable diagnostic code model.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Code.Data.Lookup;

public class AddSingleDiagCommand : CommandBase
{
    public DiagnosticCodeModel? Model { get; set; }
}
