/*
 * Procedure view model; all its members come from the base class.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientProcedureViewModel : PatientProcedureViewModelBase
    {
    }
}
