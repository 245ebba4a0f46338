
/*
 * Patient finder result row; every member comes from PatientFinderViewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientFinderView: PatientFinderViewModelBase
    {
        public PatientFinderView()
        {
        }
    }
}
