/*
 * Holds two required integer keys, a patient number and a patient-plan number, whose setters raise
 * the base model's change notification only when the value differs from the stored one.
 */
namespace TorsaNia.UI.Code.Data
{

    public class PatientPlanSearchArgsModelBase : ModelBase
    {
        private int _patientId;
        private int _patientPlanId;

        /// <summary>
        /// The metadata caps the number at 9 digits with no decimals and ties it to the PATIENT
        /// table.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = "Patient's Unique Number", Hint = "Patient's Unique Number", ParentTable = "PATIENT")]
        [System.ComponentModel.DisplayName("Patient")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient is required")]
        public virtual int PatientId
        {
            get { return _patientId; }
            set
            {
                // An equal assignment returns early, so setting 5 when 5 is stored raises no
                // notification.
                if (value == _patientId) return;
                _patientId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This has the same 9-digit, zero-scale limits as PatientId, but no parent table is named.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan ID", Description = "The unique number of the Patient Plan.", Hint = "The unique number of the Patient Plan.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Patient Plan ID")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient Plan ID is required")]
        public virtual int PatientPlanId
        {
            get { return _patientPlanId; }
            set
            {
                if (value == _patientPlanId) return;
                _patientPlanId = value;
                OnPropertyChanged(value);
            }
        }

    }
}
