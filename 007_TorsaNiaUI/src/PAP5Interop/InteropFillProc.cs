/*
 * Command carrying a ProcedureId; both constructors set Id to "FillProc" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropFillProc : InteropCommandBase
    {
        public InteropFillProc()
        {
            Id = "FillProc";
        }

        public InteropFillProc(int procId) : this()
        {
            ProcedureId = procId;
        }

        public int ProcedureId { get; set; }
    }
}
