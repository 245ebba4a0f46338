/*
 * Command carrying a PatientId; both constructors set Id to "GotoPatient" for factory dispatch.
 */
namespace PAP5Interop
{
    public class InteropGotoPatient : InteropCommandBase
    {
        public InteropGotoPatient()
        {
            Id = "GotoPatient";
        }

        public InteropGotoPatient(int patientId) : this()
        {
            PatientId = patientId;
        }

        public int PatientId { get; set; }
    }
}
