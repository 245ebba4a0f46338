/*
 * Command carrying a LabId; both constructors set Id to "EditLab" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropEditLab : InteropCommandBase
    {
        public InteropEditLab()
        {
            Id = "EditLab";
        }

        public InteropEditLab(int labId) : this()
        {
            LabId = labId;
        }

        public int LabId { get; set; }
    }
}
