namespace TorsaNia.UI.Code.Data {
    ///  <summary>
    ///  No summary available for entity MedicationViewSearchArgs
    ///  </summary>
    public class MedicationViewSearchArgsModelBase : ModelBase {
        /// <summary>
        /// Non-nullable int, so it starts at zero and Required never fails on it; a zero patient
        /// filter passes validation.
        /// </summary>
        private int _patientId;

        ///  <summary>
        ///  Primary key for the Patients Table and is the unique DraviVel number for the patient.  This number is system generated.
        ///  </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = "Primary key for the Patients Table and is the unique DraviVel number for the patient.  This number is system generated.", Hint = "Primary key for the Patients Table and is the unique DraviVel number for the patient.  This number is system generated.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient ID is required")]
        public virtual int PatientId {
            get {
                return _patientId;
            }
            set {
                // Same early return as the other setters: assigning the current patient again
                // raises no change event.
                if (value == _patientId)
                    return;

                _patientId = value;
                OnPropertyChanged(value);
            }
        }
        
    }
}
