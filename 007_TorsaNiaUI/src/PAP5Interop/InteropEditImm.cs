/*
 * Command carrying an ImmunizationId; both constructors set Id to "EditImm", the value
 * InteropCmdFactory dispatches on.
 */
namespace PAP5Interop
{
    public class InteropEditImm : InteropCommandBase
    {
        public InteropEditImm()
        {
            Id = "EditImm";
        }

        public InteropEditImm(int immunizationId) : this()
        {
            ImmunizationId = immunizationId;
        }

        public int ImmunizationId { get; set; }
    }
}
