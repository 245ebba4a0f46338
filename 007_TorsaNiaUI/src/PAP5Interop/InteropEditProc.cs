/*
 * Command carrying a ProcedureId; both constructors set Id to "EditProc" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropEditProc : InteropCommandBase
    {
        public InteropEditProc()
        {
            Id = "EditProc";
        }

        public InteropEditProc(int procedureId) : this()
        {
            ProcedureId = procedureId;
        }

        public int ProcedureId { get; set; }
    }
}
