/*
 * Represents one Mechanism record as nullable private fields behind virtual properties. Each
 * setter ignores a value equal to the stored one; otherwise it stores the value and passes it to
 * OnPropertyChanged from EntityModelBase. Besides the id, name, active flag and audit fields
 * shared with the other entity models, it holds two Dranelix-related values, a free-text code and
 * a nullable DranelixInjuryMechBasicCode value, both labeled Dranelix Code. Name is the only
 * property here with a Required rule. UniqueNumber forwards to MechanismId so the base type reads
 * and writes this entity's key.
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
    ///Data model class for Mechanism model.
    ///</summary>
    public class MechanismModelBase : EntityModelBase
    {
        /// <summary>
        /// No DataAnnotations rule applies, so validation accepts null or text of any length; the
        /// MaxLength in PropertyDescription is separate metadata.
        /// </summary>
        private string _fullDranelixBasicMechanismCode;
        /// <summary>
        /// Shares the display label Dranelix Code with DranelixCode, so code that must tell the two
        /// apart needs the property name rather than the label.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "The Dranelix Code for the sport basic mechanism.", ParentTable = "")]
        [DisplayName("Dranelix Code")]
        public virtual string FullDranelixBasicMechanismCode
        {
            get { return _fullDranelixBasicMechanismCode; }
            set
            {
                // String == compares contents, so setting the same text again, even from another
                // instance, leaves the field and raises nothing.
                if (value == _fullDranelixBasicMechanismCode) return;
                _fullDranelixBasicMechanismCode = value;
                OnPropertyChanged(value);
            }
        }

        private int? _mechanismId;
        /// <summary>
        /// The int has no DataAnnotations rule, so nothing in this class bounds the id, and null is
        /// allowed.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Mechanism ID", Description = "", Hint = "The Sport Season in which the Injury occurred.", ParentTable = "")]
        [DisplayName("Mechanism ID")]
        public virtual int? MechanismId
        {
            get { return _mechanismId; }
            set
            {
                // Early return on equality: 12 set to 12 or null set to null stores nothing and
                // raises no notification, while null set to 0 counts as a change.
                if (value == _mechanismId) return;
                _mechanismId = value;
                OnPropertyChanged(value);
            }
        }

        private string _name;
        /// <summary>
        /// Required fails a null, empty or whitespace-only Name, and MaxLength fails anything over
        /// 80 characters; an 80-character name is the longest that passes.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 80, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The Name of the Sports Mechanism.", ParentTable = "")]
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

        /// <summary>
        /// Nullable, so a mechanism can have no basic code; null is a valid state since no Required
        /// rule applies.
        /// </summary>
        private DranelixInjuryMechBasicCode? _dranelixCode;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Dranelix Code", Description = "", Hint = "The Dranelix basic mechanism code for an injury.", ParentTable = "")]
        [DisplayName("Dranelix Code")]
        public virtual DranelixInjuryMechBasicCode? DranelixCode
        {
            get { return _dranelixCode; }
            set
            {
                // Compared with ==, so assigning the code already held, or null when none is held,
                // causes no store or notification.
                if (value == _dranelixCode) return;
                _dranelixCode = value;
                OnPropertyChanged(value);
            }
        }

        private bool? _active;
        /// <summary>
        /// Unlike Active in the other entity models here, this one has no Required attribute and
        /// its PropertyDescription marks it not required, so null passes validation.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Mechanism is active.", ParentTable = "")]
        [DisplayName("Active")]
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
                // DateTime? comparison ignores Kind and compares ticks, so a value differing only
                // in Kind is treated as unchanged.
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
        /// The deletion audit fields carry no Required rule; DeleteUser is capped at 60 characters
        /// by MaxLength, and DeleteDate has no length rule.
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
        /// Overrides the base RowVersion with a field held here; it has no validation rule and uses
        /// the same compare-then-notify step.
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
        /// Forwards to MechanismId in both directions, so assigning through the base type runs
        /// MechanismId's equality check and notification; e.g. writing 4 when MechanismId is 4 does
        /// nothing.
        /// </summary>
        public override int? UniqueNumber
        {
            get { return MechanismId; }
            set { MechanismId = value; }
        }

        /// <summary>
        /// The user friendly name to display in the UI for the entity.
        /// </summary>
        public static string FriendlyName
        {
            // Static, so it is read through the class name, not an instance; here it matches
            // EntityName.
            get { return "Mechanism"; }
        }

        /// <summary>
        ///Entity name identifier
        /// </summary>
        public static string EntityName
        {
            // Identifier form of the entity name, identical to FriendlyName for Mechanism.
            get { return "Mechanism"; }
        }
    }
}
