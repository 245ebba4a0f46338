/*
 * Describes an appointment series as an entity: an id, a required name, active and list-visibility
 * flags, an owning division, create, update and delete audit stamps, a row version and a
 * recurrence pattern. The scalar properties share one pattern. The setter ignores a value equal to
 * the stored one, and otherwise stores it and calls the inherited OnPropertyChanged with the
 * property's name. UniqueNumber and RowVersion override members of EntityModelBase; UniqueNumber
 * forwards to AppointmentSeriesId, so both names read and write one field. The static FriendlyName
 * and EntityName give fixed text for the type without needing an instance.
 */
namespace TorsaNia.UI.Code.Data
{
    public class PatAppointmentSeriesModelBase : EntityModelBase
    {
        /// <summary>
        /// An auto-property with no change check and no OnPropertyChanged call. Replacing the
        /// pattern, or editing the object it points to, is not reported the way the scalar
        /// properties below are.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Recurrence Pattern", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Recurrence Pattern")]
        public virtual TorsaNia.UI.Code.Data.Appointment.RecurrencePatternModel RecurrencePattern { get; set; }

        /// <summary>
        /// Backing field shared with UniqueNumber; null means no id is stored.
        /// </summary>
        private System.Nullable<int> _appointmentSeriesId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Appointment Series Id", Description = "", Hint = "The unique number of the Appointment Series.", ParentTable="")]
        [System.ComponentModel.DisplayName("Appointment Series Id")]
        public virtual System.Nullable<int> AppointmentSeriesId
        {
            get
            {
                return _appointmentSeriesId;
            }
            set
            {
                if (value == _appointmentSeriesId)
                    return;
                
                _appointmentSeriesId = value;
                OnPropertyChanged(value, "AppointmentSeriesId");
            }
        }
        
        private string _name;
        /// <summary>
        /// Required rejects null, empty and whitespace-only text, since AllowEmptyStrings is left
        /// false. MaxLength(40) passes null and fails only above 40 characters: a 41-character name
        /// gets "Name exceeds maximum length of 40", while a 40-character one passes. These checks
        /// run only when a validator is invoked; the setter itself accepts any string.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Name", Description = "", Hint = "The name of the Appointment Series.", ParentTable="")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
        [System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = "Name exceeds maximum length of 40")]
        [System.ComponentModel.DisplayName("Name")]
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                if (value == _name)
                    return;
                
                _name = value;
                OnPropertyChanged(value, "Name");
            }
        }
        
        /// <summary>
        /// Has no DataAnnotations check, so null, true and false are all accepted. Unlike
        /// ShowInList, it may stay null through validation.
        /// </summary>
        private System.Nullable<bool> _active;
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Active", Description = "", Hint = "Indicates if the Appointment Series is active.", ParentTable="")]
        [System.ComponentModel.DisplayName("Active")]
        public virtual System.Nullable<bool> Active
        {
            get
            {
                return _active;
            }
            set
            {
                if (value == _active)
                    return;
                
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }
        
        private System.Nullable<bool> _showInList;
        /// <summary>
        /// On a bool?, Required fails only for null, so false is a valid answer. A new instance
        /// starts null and fails validation until either value is set.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Show In List", Description = "", Hint = "Show in Series List", ParentTable="")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Show In List is required")]
        [System.ComponentModel.DisplayName("Show In List")]
        public virtual System.Nullable<bool> ShowInList
        {
            get
            {
                return _showInList;
            }
            set
            {
                if (value == _showInList)
                    return;
                
                _showInList = value;
                OnPropertyChanged(value, "ShowInList");
            }
        }
        
        /// <summary>
        /// Nullable, unlike the int DivisionId in the division-reason model, so a series may carry
        /// no division.
        /// </summary>
        private System.Nullable<int> _divisionId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Division", Description = "", Hint = "The Division that the Group Appointment Series is associated with.", ParentTable="")]
        [System.ComponentModel.DisplayName("Division")]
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
        /// The three audit user names share a 60-character DataAnnotations limit and accept null.
        /// The setter does not enforce the limit itself, so a longer name is stored and only a
        /// validator rejects it.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Create User", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        [System.ComponentModel.DisplayName("Create User")]
        public virtual string CreateUser
        {
            get
            {
                return _createUser;
            }
            set
            {
                if (value == _createUser)
                    return;
                
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }
        
        /// <summary>
        /// DateTime equality compares ticks only. Assigning the same ticks with a different Kind,
        /// such as Local versus Utc, is treated as no change and is not reported.
        /// </summary>
        private System.Nullable<System.DateTime> _createDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Create Date", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual System.Nullable<System.DateTime> CreateDate
        {
            get
            {
                return _createDate;
            }
            set
            {
                if (value == _createDate)
                    return;
                
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }
        
        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Update User", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        [System.ComponentModel.DisplayName("Update User")]
        public virtual string UpdateUser
        {
            get
            {
                return _updateUser;
            }
            set
            {
                if (value == _updateUser)
                    return;
                
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }
        
        private System.Nullable<System.DateTime> _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Update Date", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual System.Nullable<System.DateTime> UpdateDate
        {
            get
            {
                return _updateDate;
            }
            set
            {
                if (value == _updateDate)
                    return;
                
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }
        
        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Delete User", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        [System.ComponentModel.DisplayName("Delete User")]
        public virtual string DeleteUser
        {
            get
            {
                return _deleteUser;
            }
            set
            {
                if (value == _deleteUser)
                    return;
                
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }
        
        private System.Nullable<System.DateTime> _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="Delete Date", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual System.Nullable<System.DateTime> DeleteDate
        {
            get
            {
                return _deleteDate;
            }
            set
            {
                if (value == _deleteDate)
                    return;
                
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }
        
        /// <summary>
        /// Overrides the base member and reports changes under the name "RowVersion". As a string
        /// it is compared by text, so an equal value from a fresh read raises nothing.
        /// </summary>
        private string _rowVersion;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label="RowVersion", Description = "", Hint = "", ParentTable="")]
        [System.ComponentModel.DisplayName("RowVersion")]
        public override string RowVersion
        {
            get
            {
                return _rowVersion;
            }
            set
            {
                if (value == _rowVersion)
                    return;
                
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }
        
        /// <summary>
        /// Reads and writes go through AppointmentSeriesId. Setting UniqueNumber to 5 on a series
        /// whose id is 3 stores 5 and raises OnPropertyChanged with "AppointmentSeriesId", not
        /// "UniqueNumber". Setting it to the current id raises nothing.
        /// </summary>
        public override System.Nullable<int> UniqueNumber
        {
            get
            {
                return AppointmentSeriesId;
            }
                
            set
            {
                AppointmentSeriesId = value;
            }
        }
        /// <summary>
        /// Static, so it belongs to the type rather than an instance and cannot be overridden. A
        /// derived class can only hide it with a member of the same name.
        /// </summary>
        public static string FriendlyName
        {
            get 
            { 
                return "Appointment Series"; 
            }
        }
        

        /// <summary>
        /// Fixed entity name for the type, distinct from the display text in FriendlyName. Like
        /// FriendlyName, it is static and needs no instance.
        /// </summary>
        public static string EntityName
        {
            get 
            { 
                return "PatAppointmentSeries"; 
            }
        }
    }
}
