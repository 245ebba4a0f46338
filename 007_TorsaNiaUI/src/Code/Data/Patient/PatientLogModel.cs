namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Patient log model; every member comes from PatientLogModelBase.
    /// </summary>
    public class PatientLogModel : PatientLogModelBase
    {
         public PatientLogModel() 
        { 
        }
    }
}
