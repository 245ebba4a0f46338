/*
 * Carries a request to remove a patient from a group appointment: the appointment and patient ids,
 * whether to also remove the patient from the series, and an int named ScheduleExceptionsHash.
 * Each setter skips a value equal to the stored one, and otherwise stores it and calls
 * OnPropertyChanged with its name. RemoveFromGroupResultModelBase has a property of the same name
 * and type.
 */
namespace TorsaNia.UI.Code.Data
{
    public class RemoveFromGroupModelBase : ModelBase
    {
        private System.Nullable<int> _appointmentId;
        /// <summary>
        /// Both ids are Required int?, which fails validation only when the value is null. A new
        /// instance has both ids null and fails until each is set; 0 passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Appointment Id", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Appointment Id is required")]
        [System.ComponentModel.DisplayName("Appointment Id")]
        public virtual System.Nullable<int> AppointmentId
        {
            get
            {
                return _appointmentId;
            }
            set
            {
                if (value == _appointmentId)
                    return;
                
                _appointmentId = value;
                OnPropertyChanged(value, "AppointmentId");
            }
        }
        
        private System.Nullable<int> _patientId;
        [PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Patient Id", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Patient Id is required")]
        [System.ComponentModel.DisplayName("Patient Id")]
        public virtual System.Nullable<int> PatientId
        {
            get
            {
                return _patientId;
            }
            set
            {
                if (value == _patientId)
                    return;
                
                _patientId = value;
                OnPropertyChanged(value, "PatientId");
            }
        }
        
        /// <summary>
        /// Defaults to false, so on a new instance only a change to true raises a notification.
        /// </summary>
        private bool _removeFromSeries;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Remove Patient future appointment appointments", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Remove Patient future appointment appointments")]
        public virtual bool RemoveFromSeries
        {
            get
            {
                return _removeFromSeries;
            }
            set
            {
                if (value == _removeFromSeries)
                    return;
                
                _removeFromSeries = value;
                OnPropertyChanged(value, "RemoveFromSeries");
            }
        }
        
        /// <summary>
        /// Plain int starting at 0, with no validation attribute. Assigning 0 to a new instance is
        /// not reported.
        /// </summary>
        private int _scheduleExceptionsHash;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Schedule Exceptions Hash", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Schedule Exceptions Hash")]
        public virtual int ScheduleExceptionsHash
        {
            get
            {
                return _scheduleExceptionsHash;
            }
            set
            {
                if (value == _scheduleExceptionsHash)
                    return;
                
                _scheduleExceptionsHash = value;
                OnPropertyChanged(value, "ScheduleExceptionsHash");
            }
        }
    }
}
