namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Injury note list row; every member comes from its base class.
    /// </summary>
    public class PatientInjuryNoteViewModel: PatientInjuryNoteViewModelBase
    {
        public PatientInjuryNoteViewModel() 
        {
        }
    }
}
