/*
 * Command carrying a MedicationId; both constructors set Id to "EditMed" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropEditMed : InteropCommandBase
    {
        public InteropEditMed()
        {
            Id = "EditMed";
        }

        public InteropEditMed(int medicationId) : this()
        {
            MedicationId = medicationId;
        }

        public int MedicationId { get; set; }
    }
}
