/*
 * Carries the procedure model to edit; the constructor sets it and the private setter keeps other
 * code from replacing it.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter.Procedures;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditProcedureCommand : CommandBase
{
    public EditProcedureCommand(ProcedureModel procedure)
    {
        Procedure = procedure;
    }

    public ProcedureModel Procedure { get; private set; }
}
