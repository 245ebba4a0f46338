/*
 * Models an appointment tag with the same store-then-notify setters as the appointment model. Each
 * setter returns early when the new value equals the stored one; otherwise it updates its field
 * and calls the inherited OnPropertyChanged with the new value. The tag has a required name of at
 * most 20 characters, an optional colour number, an optional action, a description of up to 500
 * characters and a required active flag, along with audit pairs and a row version. UniqueNumber
 * forwards to AppointmentTagId.
 */
#nullable disable



namespace TorsaNia.UI.Code.Data
{
    public class AppointmentTagModelBase : EntityModelBase
    {
        /// <summary>
        /// Every backing field is nullable or a string, so a new tag starts with every value null,
        /// including Active.
        /// </summary>
        private int? _appointmentTagId;
        private string _name;
        private int? _color;
        private AppointmentAction? _appointmentAction;
        private string _description;
        private bool? _active;
        private string _createUser;
        private System.DateTime? _createDate;
        private string _updateUser;
        private System.DateTime? _updateDate;
        private string _deleteUser;
        private System.DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment Tag ID", Description = "", Hint = "The unique number of the Appointment Tag.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Appointment Tag ID")]
        public virtual int? AppointmentTagId
        {
            get => _appointmentTagId;
            set
            {
                if (value == _appointmentTagId)
                    return;
                _appointmentTagId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// DataAnnotations Required on a string rejects null, empty and whitespace-only text by
        /// default, and MaxLength(20) rejects 21 or more characters; both apply only at validation,
        /// since the setter stores any string.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Appointment Tag.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Name")]
        [System.ComponentModel.DataAnnotations.MaxLength(20, ErrorMessage = "Name exceeds maximum length of 20")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get => _name;
            set
            {
                if (value == _name)
                    return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The colour is kept as a nullable int and stored exactly as given; no conversion to a
        /// colour type happens here.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Color", Description = "", Hint = "The display color for the Appointment in the Appointment List if the Appointment Tag is applied.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Color")]
        public virtual int? Color
        {
            get => _color;
            set
            {
                if (value == _color)
                    return;
                _color = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The property shares its name with its enum type; C# resolves AppointmentAction to the
        /// property where a value is expected and to the type in type positions, so both uses
        /// compile inside this class.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Action", Description = "", Hint = "The Action that will occur if the Appointment Tag is Applied.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Action")]
        public virtual AppointmentAction? AppointmentAction
        {
            get => _appointmentAction;
            set
            {
                if (value == _appointmentAction)
                    return;
                _appointmentAction = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Both attributes give 500; a null Description passes the MaxLength check, and a longer
        /// string is still stored by the setter.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 500, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "Additional Details regarding the Appointment Tag.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Description")]
        [System.ComponentModel.DataAnnotations.MaxLength(500, ErrorMessage = "Description exceeds maximum length of 500")]
        public virtual string Description
        {
            get => _description;
            set
            {
                if (value == _description)
                    return;
                _description = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// bool? adds a third, unset state; Required fails while Active is null, so a tag that
        /// should be inactive must have false assigned explicitly to validate.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Appointment Tag is Active or Inactive.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Active")]
        [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get => _active;
            set
            {
                // Lifted == on bool? treats null as different from both true and false, so moving
                // from null to false stores the value and raises a notification.
                if (value == _active)
                    return;
                _active = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The audit pairs are optional and left null by this class until something assigns them;
        /// the user names are capped at 60 by DataAnnotations.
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
        /// RowVersion overrides the base member and keeps its own string field, so any change of
        /// content, including between null and empty, raises a notification.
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
        /// UniqueNumber has no field of its own: reads and writes forward to AppointmentTagId, so
        /// both share one value and one change check.
        /// </summary>
        public override int? UniqueNumber
        {
            get => AppointmentTagId; set => AppointmentTagId = value;
        }
        
        /// <summary>
        /// FriendlyName contains a space and EntityName does not; the two differ only by that
        /// space, and both are static.
        /// </summary>
        public static string FriendlyName => "Appointment Tag";
        public static string EntityName => "AppointmentTag";
        
    }
    
}
