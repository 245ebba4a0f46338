/*
 * Plan view model; all its members come from PatientPlanViewModelBase.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientPlanViewModel : PatientPlanViewModelBase
    {
    }
}
