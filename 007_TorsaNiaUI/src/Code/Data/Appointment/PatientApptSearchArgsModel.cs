/*
 * Search arguments for patient appointments; adds nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.Appointment
{
    public class PatientApptSearchArgsModel : PatientApptSearchArgsModelBase
    {
        public PatientApptSearchArgsModel()
        {
        }
    }
}
