
/*
 * Injury event model; the int constructor presets PatientId for a new event.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public sealed class PatientInjuryEventModel: PatientInjuryEventModelBase
    {
        public PatientInjuryEventModel()
        {
        }
        public PatientInjuryEventModel(int patId)
        {
            PatientId = patId;
        }
    }
}
