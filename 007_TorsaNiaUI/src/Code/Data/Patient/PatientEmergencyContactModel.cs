
/*
 * Emergency contact model; every member comes from PatientEmergencyContactModelBase.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientEmergencyContactModel: PatientEmergencyContactModelBase
    {
    }
}
