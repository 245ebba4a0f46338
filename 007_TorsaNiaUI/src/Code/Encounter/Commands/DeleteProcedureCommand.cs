/*
 * Command carrying the procedure model to delete, fixed at construction because its setter is
 * private.
 */
namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;
using Code.Data.Encounter.Procedures;

public class DeleteProcedureCommand : CommandBase
{
    public DeleteProcedureCommand(ProcedureModel procedure)
    {
        this.Procedure = procedure;
    }

    public ProcedureModel Procedure { get; private set; }
}
