/*
 * Command carrying a MedicationId; both constructors set Id to "FillMed" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropFillMed : InteropCommandBase
    {
        public InteropFillMed()
        {
            Id = "FillMed";
        }

        public InteropFillMed(int medicationId) : this()
        {
            MedicationId = medicationId;
        }

        public int MedicationId { get; set; }
    }
}
