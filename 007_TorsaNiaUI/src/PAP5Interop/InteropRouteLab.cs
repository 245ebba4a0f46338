/*
 * Command carrying an EncounterId; both constructors set Id to "RouteLab" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropRouteLab : InteropCommandBase
    {
        public InteropRouteLab()
        {
            Id = "RouteLab";
        }

        public InteropRouteLab(int encounterId) : this()
        {
            EncounterId = encounterId;
        }

        public int EncounterId { get; set; }
    }
}
