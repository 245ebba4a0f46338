using TorsaNia.UI.Code.Data.Lookup;

namespace TorsaNia.UI.Code.Data.Patient
{
    /// <summary>
    /// Patient model; every member comes from PatientModelBase.
    /// </summary>
    public class PatientModel: PatientModelBase
    {
        public PatientModel() 
        {
        }
    }
}
