/*
 * Command carrying a LabId; both constructors set Id to "PrintLabReq" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropPrintLabReq : InteropCommandBase
    {
        public InteropPrintLabReq()
        {
            Id = "PrintLabReq";
        }

        public InteropPrintLabReq(int labId) : this()
        {
            LabId = labId;
        }

        public int LabId { get; set; }
    }
}
