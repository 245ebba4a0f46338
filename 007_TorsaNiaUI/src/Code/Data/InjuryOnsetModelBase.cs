/*
 * Represents one InjuryOnset record as nullable private fields behind virtual properties. Each
 * setter skips a value equal to the stored one; otherwise it stores the new value and hands it to
 * OnPropertyChanged from EntityModelBase. Name and Active are the only properties with a Required
 * rule, while Name and the three user fields have DataAnnotations length caps of 80 and 60.
 * UniqueNumber forwards to InjuryOnsetId so the base type sees this entity's key. Two static
 * strings give a spaced display name and an unspaced identifier.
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
    ///Data model class for InjuryOnset model.
    ///</summary>
    public class InjuryOnsetModelBase : EntityModelBase
    {
        private int? _injuryOnsetId;
        /// <summary>
        /// MaxLength = 9 is PropertyDescription metadata only; this int has no DataAnnotations
        /// rule, so validation places no bound on it.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Onset ID", Description = "", Hint = "The unique number of the Injury Onset record.", ParentTable = "")]
        [DisplayName("Injury Onset ID")]
        public virtual int? InjuryOnsetId
        {
            get { return _injuryOnsetId; }
            set
            {
                // Early return when equal: a null id set to null again, or 7 set to 7, leaves the
                // field as is and raises no notification.
                if (value == _injuryOnsetId) return;
                _injuryOnsetId = value;
                OnPropertyChanged(value);
            }
        }

        private string _name;
        /// <summary>
        /// Validation fails a null, empty or whitespace-only Name through Required, and a name over
        /// 80 characters through MaxLength.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Injury Onset value.", ParentTable = "")]
        [MaxLength(80, ErrorMessage = "Name exceeds maximum length of 80")]
        [DisplayName("Name")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string Name
        {
            get { return _name; }
            set
            {
                if (value == _name) return;
                _name = value;
                OnPropertyChanged(value);
            }
        }

        private bool? _active;
        /// <summary>
        /// Required rejects only null here; false is a valid, explicit inactive state.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Injury Onset record is active.", ParentTable = "")]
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
                // Strings compare by content, so re-assigning equal text from another source keeps
                // the field and skips OnPropertyChanged.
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
                // DateTime? equality is true when both are null or both have the same ticks,
                // regardless of Kind, so a change of Kind alone is ignored.
                if (value == _createDate) return;
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        private string _updateUser;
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

        /// <summary>
        /// DeleteUser and DeleteDate follow the same pattern with no Required rule, so both may
        /// stay null; DeleteUser is capped at 60 characters.
        /// </summary>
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
        /// RowVersion overrides the base member with a local field and no validation rules; its
        /// changes use the same compare-then-notify step.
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
        /// Reads and writes InjuryOnsetId, so code working through EntityModelBase gets this
        /// entity's key, and any assignment runs that property's equality check and notification.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return InjuryOnsetId; }
            set { InjuryOnsetId = value; }
        }

        /// <summary>
        /// The user friendly name to display in the UI for the entity.
        /// </summary>
        public static string FriendlyName
        {
            // Display text includes a space, so it is not interchangeable with EntityName.
            get { return "Injury Onset"; }
        }

        /// <summary>
        ///Entity name identifier
        /// </summary>
        public static string EntityName
        {
            // Unspaced form of the entity name; for this entity it differs from FriendlyName only
            // by the space.
            get { return "InjuryOnset"; }
        }
    }
}
