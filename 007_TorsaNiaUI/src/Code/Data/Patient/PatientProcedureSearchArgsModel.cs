/*
 * Procedure search arguments; all members come from the base class.
 */
namespace TorsaNia.UI.Code.Data.Patient
{
    public class PatientProcedureSearchArgsModel : PatientProcedureSearchArgsModelBase
    {

    }
}
