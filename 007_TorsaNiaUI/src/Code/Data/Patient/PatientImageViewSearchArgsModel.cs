
namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Image view search arguments; every member comes from its base class.
    /// </summary>
    public class PatientImageViewSearchArgsModel : PatientImageViewSearchArgsModelBase
    { }
}
