
/*
 * Patient alert entity; declares only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientAlertModel : PatientAlertModelBase
    {
        public PatientAlertModel()
        {
        }
    }
}
