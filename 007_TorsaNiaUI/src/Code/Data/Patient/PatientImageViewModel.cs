namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Image list row; every member comes from PatientImageViewModelBase.
    /// </summary>
    public class PatientImageViewModel : PatientImageViewModelBase
    { }
}
