/*
 * Patient form list row; every member comes from PatientFormViewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientFormViewModel: PatientFormViewModelBase
    {
        public PatientFormViewModel() 
        {
        }
    }
}
