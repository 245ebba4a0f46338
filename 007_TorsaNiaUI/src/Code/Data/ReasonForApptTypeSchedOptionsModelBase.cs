/*
 * Holds the scheduling options for one reason for appointment within a division. It carries the
 * linking id, an appointment type id, the division's id and name, the reason's id and name, and
 * flags for showing on the appointment slip and for deletion. Every property follows the same
 * pattern: the setter does nothing when the value equals the stored one, and otherwise stores it
 * and calls the inherited OnPropertyChanged with its own name. No setter reads or changes another
 * property, so this class does not keep the ids and names in step; the caller sets them together.
 */
namespace TorsaNia.UI.Code.Data
{
    public class ReasonForApptTypeSchedOptionsModelBase : ModelBase
    {
        /// <summary>
        /// Nullable like the other ids here, so null is both the starting value and a stable state.
        /// Setting null again is skipped by the lifted ==.
        /// </summary>
        private System.Nullable<int> _divisionReasonForApptId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Division Id", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Division Id")]
        public virtual System.Nullable<int> DivisionReasonForApptId
        {
            get
            {
                return _divisionReasonForApptId;
            }
            set
            {
                if (value == _divisionReasonForApptId)
                    return;
                
                _divisionReasonForApptId = value;
                OnPropertyChanged(value, "DivisionReasonForApptId");
            }
        }
        
        private System.Nullable<int> _appointmentTypeId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Appointment Type", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Appointment Type")]
        public virtual System.Nullable<int> AppointmentTypeId
        {
            get
            {
                return _appointmentTypeId;
            }
            set
            {
                if (value == _appointmentTypeId)
                    return;
                
                _appointmentTypeId = value;
                OnPropertyChanged(value, "AppointmentTypeId");
            }
        }
        
        /// <summary>
        /// Nullable here, unlike the plain int DivisionId in the division-reason model. Code
        /// copying from this property to that one must decide what a null becomes, since int? does
        /// not convert to int implicitly.
        /// </summary>
        private System.Nullable<int> _divisionId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Division Id", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Division Id")]
        public virtual System.Nullable<int> DivisionId
        {
            get
            {
                return _divisionId;
            }
            set
            {
                if (value == _divisionId)
                    return;
                
                _divisionId = value;
                OnPropertyChanged(value, "DivisionId");
            }
        }
        
        /// <summary>
        /// Display text carried beside DivisionId; nothing here checks that the name matches the
        /// id.
        /// </summary>
        private string _divisionName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Division Name", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Division Name")]
        public virtual string DivisionName
        {
            get
            {
                return _divisionName;
            }
            set
            {
                if (value == _divisionName)
                    return;
                
                _divisionName = value;
                OnPropertyChanged(value, "DivisionName");
            }
        }
        
        /// <summary>
        /// Starts false, so on a new instance only setting true is reported.
        /// </summary>
        private bool _showOnAppointmentSlip;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Show on Appt. Slip", Description = "", Hint = "If checked, show on the Patient Appointment Slip when an Appointment is scheduled for the Division.", ParentTable="")]
        [System.ComponentModel.DisplayName("Show on Appt. Slip")]
        public virtual bool ShowOnAppointmentSlip
        {
            get
            {
                return _showOnAppointmentSlip;
            }
            set
            {
                if (value == _showOnAppointmentSlip)
                    return;
                
                _showOnAppointmentSlip = value;
                OnPropertyChanged(value, "ShowOnAppointmentSlip");
            }
        }
        
        /// <summary>
        /// Nullable id that pairs with ReasonForApptName below; the two are set separately.
        /// </summary>
        private System.Nullable<int> _reasonForApptId;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Appointment Type", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Appointment Type")]
        public virtual System.Nullable<int> ReasonForApptId
        {
            get
            {
                return _reasonForApptId;
            }
            set
            {
                if (value == _reasonForApptId)
                    return;
                
                _reasonForApptId = value;
                OnPropertyChanged(value, "ReasonForApptId");
            }
        }
        
        /// <summary>
        /// Compared by text, so setting the same name again from a new string raises nothing, while
        /// changing null to "" is reported.
        /// </summary>
        private string _reasonForApptName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Reason For Appt Name", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Reason For Appt Name")]
        public virtual string ReasonForApptName
        {
            get
            {
                return _reasonForApptName;
            }
            set
            {
                if (value == _reasonForApptName)
                    return;
                
                _reasonForApptName = value;
                OnPropertyChanged(value, "ReasonForApptName");
            }
        }
        
        /// <summary>
        /// A plain flag on the model. Setting it removes nothing by itself; it only stores the
        /// value and reports the change.
        /// </summary>
        private bool _deleted;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Deleted", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Deleted")]
        public virtual bool Deleted
        {
            get
            {
                return _deleted;
            }
            set
            {
                if (value == _deleted)
                    return;
                
                _deleted = value;
                OnPropertyChanged(value, "Deleted");
            }
        }
    }
}
