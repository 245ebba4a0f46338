/*
 * Holds one place of service record, with a short code, a name, an optional long description, an
 * active flag and audit fields, as nullable properties that report changes. Every setter follows
 * the same steps. When the new value equals the stored one it returns with no side effect.
 * Otherwise it overwrites the backing field first and then calls the inherited OnPropertyChanged,
 * so the notification always sees the updated field. Validation limits live only in attributes, so
 * nothing here rejects a value at assignment time. UniqueNumber reads and writes PlaceOfServiceId.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Each property is virtual except the two overrides. A derived class that replaces a setter
    /// must repeat the compare, store and notify steps, or notifications for that property stop.
    /// </summary>
    public class PlaceOfServiceModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing fields start null. No constructor fills them, so required values such as Code,
        /// Name and Active are null on a fresh instance until assigned.
        /// </summary>
        private int? _placeOfServiceId;
        private string _code;
        private string _name;
        private string _description;
        private bool? _active;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        private string _rowVersion;

        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Place of Service ID", Description = "", Hint = "Place of Service ID.", ParentTable = "")]
        [DisplayName("Place of Service ID")]
        public virtual int? PlaceOfServiceId
        {
            get { return _placeOfServiceId; }
            set
            {
                // For int? a change from null to 12 or from 12 to 13 notifies, while 12 to 12 or
                // null to null returns early.
                if(value == _placeOfServiceId)
                {
                    return;
                }
                _placeOfServiceId = value;
                // The property name is passed as a literal string together with the value that was
                // just stored.
                this.OnPropertyChanged(value, "PlaceOfServiceId"); 
            }
        }

        /// <summary>
        /// Required and MaxLength(5) together accept a code of one to five characters, such as 11.
        /// An empty or blank string fails Required, and 123456 fails MaxLength; the setter itself
        /// stores any of them.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 5, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Code", Description = "", Hint = "The 2 digit code identifying a Place of Service and used for claim submission.", ParentTable = "")]
        [DisplayName("Code")]
        [MaxLength(5, ErrorMessage = "Code exceeds maximum length of 5")]
        [Required(ErrorMessage = "Code is required")]
        public virtual string Code
        {
            get { return _code; }
            set
            {
                // Ordinal string equality decides whether to notify, so 11 and 011 differ, and a
                // leading space also counts as a change.
                if(value == _code)
                {
                    return;
                }
                _code = value;
                this.OnPropertyChanged(value, "Code"); 
            }
        }

        /// <summary>
        /// Name is limited to 50 characters and is required, so a null, empty or whitespace-only
        /// name fails validation even though the setter stores it.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Place of Service Name.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(50, ErrorMessage = "Name exceeds maximum length of 50")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                if(value == _name)
                {
                    return;
                }
                _name = value;
                this.OnPropertyChanged(value, "Name"); 
            }
        }

        /// <summary>
        /// Description has no Required attribute, so null and empty both pass. MaxLength(700)
        /// rejects a 701-character text, and null is not length-checked.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 700, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The Place of Service Description.", ParentTable = "")]
        [DisplayName("Description")]
        [MaxLength(700, ErrorMessage = "Description exceeds maximum length of 700")]
        public virtual string Description
        {
            get { return _description; }
            set
            {
                if(value == _description)
                {
                    return;
                }
                _description = value;
                this.OnPropertyChanged(value, "Description"); 
            }
        }

        /// <summary>
        /// Active is a three-state value. Null fails Required, while both true and false pass, so
        /// inactive records stay valid.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Place if Service is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if(value == _active)
                {
                    return;
                }
                _active = value;
                this.OnPropertyChanged(value, "Active"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if(value == _createUser)
                {
                    return;
                }
                _createUser = value;
                this.OnPropertyChanged(value, "CreateUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // Nullable DateTime comparison is by ticks, so setting the same moment again
                // returns early and sends no notification.
                if(value == _createDate)
                {
                    return;
                }
                _createDate = value;
                this.OnPropertyChanged(value, "CreateDate"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if(value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                this.OnPropertyChanged(value, "UpdateUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if(value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                this.OnPropertyChanged(value, "UpdateDate"); 
            }
        }

        /// <summary>
        /// Each user-name audit field allows up to 60 characters and may stay null. Only the
        /// MaxLength attribute constrains it, and only during validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if(value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                this.OnPropertyChanged(value, "DeleteUser"); 
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if(value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                this.OnPropertyChanged(value, "DeleteDate"); 
            }
        }

        /// <summary>
        /// RowVersion overrides a base member and is stored as a plain string, so equality and
        /// change notification follow ordinal string rules.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if(value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                this.OnPropertyChanged(value, "RowVersion"); 
            }
        }


        /// <summary>
        /// Setting UniqueNumber to the current PlaceOfServiceId returns early inside that setter.
        /// Any other value raises a notification named PlaceOfServiceId.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return this.PlaceOfServiceId; }
            set { this.PlaceOfServiceId = value; }
        }

        /// <summary>
        /// Static, so callers read both names from the type. FriendlyName has spaces and EntityName
        /// has none.
        /// </summary>
        public static string FriendlyName { get { return "Place of Service"; } }
        public static string EntityName { get { return "PlaceOfService"; } }

    }
}
