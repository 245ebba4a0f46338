/*
 * Holds one appointment record as a bindable model. Each field sits behind a virtual property
 * whose setter compares the incoming value with the stored one. Only when they differ does the
 * setter store the value and then call the inherited OnPropertyChanged with it, so setting a
 * property to its current value stores nothing and calls nothing. Attributes on each property
 * supply labels, hints and length or required flags, and a subset also carry DataAnnotations
 * Required or MaxLength checks. UniqueNumber routes the record's identity through AppointmentId,
 * and RowVersion overrides the base member with a string kept in its own field.
 */
#nullable disable



namespace TorsaNia.UI.Code.Data
{
    public class AppointmentModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing fields start at their defaults: null for every nullable and string field, and
        /// the enum's default value for _appointmentKind, the only non-nullable field in this
        /// class.
        /// </summary>
        private AppointmentKind _appointmentKind;
        private System.DateTime? _startDate;
        private AppointmentStatus? _apptStatus;
        private int? _appointmentSeriesId;
        private int? _appointmentId;
        private System.DateTime? _endDate;
        private string _subject;
        private string _note;
        private string _scheduleInfo;
        private SchedulingSource? _schedulingSource;
        private int? _movedCount;
        private int? _locationId;
        private System.DateTime? _reminderSentDate;
        private System.DateTime? _smsSentDate;
        private string _createUser;
        private System.DateTime? _createDate;
        private string _updateUser;
        private System.DateTime? _updateDate;
        private string _deleteUser;
        private System.DateTime? _deleteDate;
        private string _rowVersion;

        /// <summary>
        /// Unlike the other properties here, AppointmentKind is not nullable and has no Required
        /// attribute, so it always holds a value; a new model reports the enum's default until
        /// something is assigned.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Kind", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Appointment Kind")]
        public virtual AppointmentKind AppointmentKind
        {
            get => _appointmentKind;
            set
            {
                // Enum == compares the underlying values, so assigning the kind already held
                // returns before OnPropertyChanged runs.
                if (value == _appointmentKind)
                    return;
                _appointmentKind = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required appears twice, once as a PropertyDescription flag and once as a DataAnnotations
        /// attribute; the DataAnnotations check fails while the value is null, and the nullable
        /// type lets the model exist before any date is chosen.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Start Date", Description = "", Hint = "Appointment Start Date and Time.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Start Date")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Start Date is required")]
        public virtual System.DateTime? StartDate
        {
            get => _startDate;
            set
            {
                // Lifted == on DateTime? treats two nulls as equal and compares two dates by ticks
                // alone, so a value that differs only in DateTimeKind counts as unchanged and is
                // not stored.
                if (value == _startDate)
                    return;
                _startDate = value;
                // The field is assigned before OnPropertyChanged runs, so anything that call
                // triggers and that reads StartDate sees the new date.
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Status", Description = "", Hint = "Appointment Status", ParentTable = "")]
        [System.ComponentModel.DisplayName("Status")]
        public virtual AppointmentStatus? ApptStatus
        {
            get => _apptStatus;
            set
            {
                if (value == _apptStatus)
                    return;
                _apptStatus = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// No range or existence check is made here; any int, or null, is stored as given.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Series", Description = "", Hint = "The series this group appointment belongs to.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Appointment Series")]
        public virtual int? AppointmentSeriesId
        {
            get => _appointmentSeriesId;
            set
            {
                if (value == _appointmentSeriesId)
                    return;
                _appointmentSeriesId = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Id", Description = "", Hint = "Unique number of the Appointment.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Appointment Id")]
        public virtual int? AppointmentId
        {
            get => _appointmentId;
            set
            {
                // AppointmentId also backs UniqueNumber further down, so a change made through
                // either property passes through this one comparison and raises a single
                // notification.
                if (value == _appointmentId)
                    return;
                _appointmentId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The two date setters work independently, so StartDate and EndDate can be assigned in
        /// either order without one changing or checking the other.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "End Date", Description = "", Hint = "Appointment End Date and Time.", ParentTable = "")]
        [System.ComponentModel.DisplayName("End Date")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "End Date is required")]
        public virtual System.DateTime? EndDate
        {
            get => _endDate;
            set
            {
                if (value == _endDate)
                    return;
                _endDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The DataAnnotations MaxLength of 100 matches the PropertyDescription value but is
        /// applied only when validation runs; the setter itself stores a longer string, and a null
        /// Subject passes MaxLength, which ignores null.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Subject", Description = "", Hint = "The reason for the Administrative Appointment.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Subject")]
        [System.ComponentModel.DataAnnotations.MaxLength(100, ErrorMessage = "Subject exceeds maximum length of 100")]
        public virtual string Subject
        {
            get => _subject;
            set
            {
                // String == compares contents, so assigning an equal string from a different
                // instance is ignored, while switching between null and an empty string counts as
                // a change.
                if (value == _subject)
                    return;
                _subject = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "General Note related to an Appointment.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Note")]
        public virtual string Note
        {
            get => _note;
            set
            {
                if (value == _note)
                    return;
                _note = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The property name and its label differ: whatever reads DisplayName or the
        /// PropertyDescription Label shows "Resources" for ScheduleInfo.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Resources", Description = "", Hint = "Resources associated with the Appointment.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Resources")]
        public virtual string ScheduleInfo
        {
            get => _scheduleInfo;
            set
            {
                if (value == _scheduleInfo)
                    return;
                _scheduleInfo = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// SchedulingSource is the only enum property in this class marked Required; because it is
        /// nullable, the DataAnnotations check fails until a source is assigned, unlike
        /// AppointmentKind, which always holds a value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Scheduling Source", Description = "", Hint = "Identifies from what module the appointment was scheduled.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Scheduling Source")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Scheduling Source is required")]
        public virtual SchedulingSource? SchedulingSource
        {
            get => _schedulingSource;
            set
            {
                if (value == _schedulingSource)
                    return;
                _schedulingSource = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The setter stores the count it is given; nothing in this class increments it when
        /// StartDate or EndDate changes.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Moved Count", Description = "", Hint = "The number of times an appointment has been moved.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Moved Count")]
        public virtual int? MovedCount
        {
            get => _movedCount;
            set
            {
                if (value == _movedCount)
                    return;
                _movedCount = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Location", Description = "", Hint = "Where the Patient is located.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Location")]
        public virtual int? LocationId
        {
            get => _locationId;
            set
            {
                if (value == _locationId)
                    return;
                _locationId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Both sent-date properties stay null until assigned, and neither is tied to StartDate or
        /// to each other in this class.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Reminder Sent Date", Description = "", Hint = "The date the appointment reminder was sent.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Reminder Sent Date")]
        public virtual System.DateTime? ReminderSentDate
        {
            get => _reminderSentDate;
            set
            {
                if (value == _reminderSentDate)
                    return;
                _reminderSentDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "SMS Sent Date", Description = "", Hint = "The date the SMS appointment reminder was sent.", ParentTable = "")]
        [System.ComponentModel.DisplayName("SMS Sent Date")]
        public virtual System.DateTime? SmsSentDate
        {
            get => _smsSentDate;
            set
            {
                if (value == _smsSentDate)
                    return;
                _smsSentDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The create, update and delete user and date pairs are plain settable properties with no
        /// Required flag; nothing in this class fills them, so they stay null until assigned. The
        /// user names also carry a DataAnnotations MaxLength of 60.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get => _createUser;
            set
            {
                if (value == _createUser)
                    return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual System.DateTime? CreateDate
        {
            get => _createDate;
            set
            {
                if (value == _createDate)
                    return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get => _updateUser;
            set
            {
                if (value == _updateUser)
                    return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual System.DateTime? UpdateDate
        {
            get => _updateDate;
            set
            {
                if (value == _updateDate)
                    return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get => _deleteUser;
            set
            {
                if (value == _deleteUser)
                    return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual System.DateTime? DeleteDate
        {
            get => _deleteDate;
            set
            {
                if (value == _deleteDate)
                    return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// RowVersion overrides the base member and is compared as a string, so any change of
        /// content, including a change between null and an empty string, raises a notification.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get => _rowVersion;
            set
            {
                if (value == _rowVersion)
                    return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }

        
        /// <summary>
        /// UniqueNumber has no field of its own: both accessors forward to AppointmentId, so
        /// reading it before an id is assigned yields null, and setting it runs AppointmentId's
        /// change check.
        /// </summary>
        public override int? UniqueNumber
        {
            get => AppointmentId; set => AppointmentId = value;
        }
        
        /// <summary>
        /// These names are static, so they can be read without an instance; for this model both
        /// hold the same text, with no spacing difference.
        /// </summary>
        public static string FriendlyName => "Appointment";
        public static string EntityName => "Appointment";
        
    }
    
}
