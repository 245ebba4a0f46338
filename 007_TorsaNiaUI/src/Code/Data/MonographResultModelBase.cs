/*
 * Holds a monograph lookup result: a patient monograph link, which notifies on change like the
 * other models, and a list of DrugMonographModel entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TorsaNia.UI.Code.Data.Medication.Monograph;

namespace TorsaNia.UI.Code.Data
{
    public class MonographResultModelBase : ModelBase 
    {
        private string _patientMonographUrl;
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Patient Monograph", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Patient Monograph")]
        public virtual string PatientMonographUrl
        {
            get
            {
                return _patientMonographUrl;
            }
            set
            {
                if (value == _patientMonographUrl) { return; }
                _patientMonographUrl = value;
                OnPropertyChanged(value, nameof(PatientMonographUrl));
            }
        }

        /// <summary>
        /// The list is a plain auto-property: neither replacing it nor adding items calls
        /// OnPropertyChanged. It starts empty rather than null, though the setter accepts null.
        /// </summary>
        [PropertyDescription(Required= false, MaxLength= 0, Scale= 0, LogicalFieldType= LogicalFieldType.None, Label= "Drug Monographs", Description= "", Hint= "", ParentTable= "")]
        [DisplayName("Drug Monographs")]
        public virtual List<DrugMonographModel> DrugMonographs
        {
            get;set;
        } = new List<DrugMonographModel>();          
    }
}
