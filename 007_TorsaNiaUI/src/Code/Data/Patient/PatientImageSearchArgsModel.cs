namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Image search arguments; every member comes from PatientImageSearchArgsModelBase.
    /// </summary>
    public class PatientImageSearchArgsModel : PatientImageSearchArgsModelBase
    { }
}
