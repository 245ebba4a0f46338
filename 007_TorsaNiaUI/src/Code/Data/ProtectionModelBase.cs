/*
 * Represents one Protection record as nullable private fields behind virtual properties. Each
 * setter returns early when the new value equals the stored one; otherwise it stores the value and
 * passes it to OnPropertyChanged inherited from EntityModelBase. DataAnnotations make Name and
 * Active required and cap Name at 80 and the user fields at 60 characters, with
 * PropertyDescription carrying further metadata. RowVersion and UniqueNumber override base
 * members, UniqueNumber by forwarding to ProtectionId. Static FriendlyName and EntityName both
 * return the same text.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Json;

namespace TorsaNia.UI.Code.Data
{
    ///<summary>
    ///Data model class for Protection model.
    ///</summary>
    public class ProtectionModelBase : EntityModelBase
    {
        /// <summary>
        /// Nullable id, so a record may hold none, and assigning null again is equal and raises
        /// nothing.
        /// </summary>
        private int? _protectionId;
        /// <summary>
        /// The MaxLength = 9 belongs to PropertyDescription only; no DataAnnotations rule checks
        /// this int.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Protection ID", Description = "", Hint = "The unique number of the Protection record.", ParentTable = "")]
        [DisplayName("Protection ID")]
        public virtual int? ProtectionId
        {
            get { return _protectionId; }
            set
            {
                // Skipping equal values avoids redundant notifications, e.g. setting 3 when the
                // field is already 3; null to 0 is unequal and is stored.
                if (value == _protectionId) return;
                _protectionId = value;
                OnPropertyChanged(value);
            }
        }

        private string _name;
        /// <summary>
        /// Validation fails Name when it is null, empty or whitespace-only (Required) or over 80
        /// characters (MaxLength).
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Sport Protection.", ParentTable = "")]
        [MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [DisplayName("Name")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                // String == compares text, so equal text from another instance is treated as no
                // change.
                if (value == _name) return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        private bool? _active;
        /// <summary>
        /// Required rejects only null on a bool?, so false is valid and marks an explicitly
        /// inactive record.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Protection record is active.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            get { return _active; }
            set
            {
                if (value == _active) return;
                _active = value;
                OnPropertyChanged(value);
            }
        }

        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        [DisplayName("Create User")]
        public virtual string CreateUser
        {
            get { return _createUser; }
            set
            {
                if (value == _createUser) return;
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _createDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime comparison uses ticks and ignores Kind, so a value differing only in
                // Kind leaves the stored date and raises nothing.
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _updateUser;
        /// <summary>
        /// UpdateUser, like CreateUser and DeleteUser, is optional but limited to 60 characters; a
        /// 61-character value fails MaxLength.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        [DisplayName("Update User")]
        public virtual string UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if (value == _updateUser) return;
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if (value == _updateDate) return;
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        [DisplayName("Delete User")]
        public virtual string DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if (value == _deleteUser) return;
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        private DateTime? _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            get { return _deleteDate; }
            set
            {
                if (value == _deleteDate) return;
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _rowVersion;
        /// <summary>
        /// Base RowVersion is overridden with a local field and no validation attributes; changes
        /// go through the same compare-then-notify step.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion
        {
            get { return _rowVersion; }
            set
            {
                if (value == _rowVersion) return;
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
        /// <summary>
        /// Forwards to ProtectionId, so reads through the base type return this entity's key and
        /// writes run ProtectionId's equality check and notification.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return ProtectionId; }
            set { ProtectionId = value; }
        }

        /// <summary>
        /// The user friendly name to display in the UI for the entity.
        /// </summary>
        public static string FriendlyName
        {
            // Static, so it is read through the class name rather than through an instance or a
            // base-typed reference.
            get { return "Protection"; }
        }

        /// <summary>
        ///Entity name identifier
        /// </summary>
        public static string EntityName
        {
            // Same text as FriendlyName for this entity.
            get { return "Protection"; }
        }
    }
}
