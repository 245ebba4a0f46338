namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Patient log finder row; every member comes from its base class.
    /// </summary>
    public class PatientLogFinderViewModel: PatientLogFinderViewModelBase
    {
        public PatientLogFinderViewModel()
        {
        }
    }
}
