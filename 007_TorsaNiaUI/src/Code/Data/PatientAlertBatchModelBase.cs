/*
 * Holds a batch of patient ids together with one alert model. The id list starts as an empty list
 * rather than null. Only the id list setter passes changes on to OnPropertyChanged.
 */
using System.Collections.Generic;

namespace TorsaNia.UI.Code.Data
{
    public class PatientAlertBatchModelBase : ModelBase
    {
        private System.Collections.Generic.List<int> _patientIds = new System.Collections.Generic.List<int>();
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Patient Ids", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Patient Ids")]
        public virtual System.Collections.Generic.List<int> PatientIds
        {
            get
            {
                return _patientIds;
            }
            set
            {
                // Lists compare by reference here, so assigning a different list with the same ids
                // still notifies. Adding items to the current list never reaches this setter, so
                // nothing notifies.
                if(value == _patientIds) { return; }
                _patientIds = value;
                OnPropertyChanged(value);
            }
        }
        [System.Reflection.Obfuscation(Exclude=true)]
        [PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Alert Model", Description="", Hint="", ParentTable="")]
        [System.ComponentModel.DisplayName("Alert Model")]
        public virtual TorsaNia.UI.Code.Data.Patient.PatientAlertModel AlertModel { get; set;}
    }
}
