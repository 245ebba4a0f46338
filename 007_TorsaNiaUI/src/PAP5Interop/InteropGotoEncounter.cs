/*
 * Command carrying an EncounterId; both constructors set Id to "GotoEncounter", the value
 * InteropCmdFactory dispatches on.
 */
namespace PAP5Interop
{
    public class InteropGotoEncounter : InteropCommandBase
    {
        public InteropGotoEncounter()
        {
            Id = "GotoEncounter";
        }

        public InteropGotoEncounter(int encounterId) : this()
        {
            EncounterId = encounterId;
        }

        public int EncounterId { get; set; }
    }
}
