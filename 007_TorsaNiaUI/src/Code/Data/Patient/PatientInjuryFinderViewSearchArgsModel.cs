
namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Injury finder search arguments; every member comes from the base class.
    /// </summary>
    public class PatientInjuryFinderViewSearchArgsModel : PatientInjuryFinderViewSearchArgsModelBase
    { }
}
