namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// A model for access control checking that allows (in combination with filtering and other criteria) for the display of human readable results
    /// </summary>
    public class PatientRestrictedAccessCheckModel : PatientRestrictedAccessCheckModelBase
    {
    }
}
