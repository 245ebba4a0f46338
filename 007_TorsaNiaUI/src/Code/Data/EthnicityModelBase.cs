/*
 * Holds one ethnicity record as a set of nullable properties that raise change notifications,
 * built on EntityModelBase. Each setter compares the incoming value with its backing field and
 * returns early when they are equal. Otherwise it stores the value first and then calls the
 * inherited OnPropertyChanged with the new value and the property name, so only a real change
 * produces a call. UniqueNumber is routed through EthnicityId, so both names share one field.
 * DataAnnotations attributes limit length and presence on the text and Active properties, while
 * the static FriendlyName and EntityName give fixed labels for the type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel; // DisplayName, TypeConverter
using System.ComponentModel.DataAnnotations; // MaxLength, Required
using System.ComponentModel.DataAnnotations.Schema; // ForeignKey
using System.Collections.Generic;// List<>
using static System.Runtime.InteropServices.JavaScript.JSType; // for custom json output

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Summary:    Ethnicity class.
    /// </summary>
    public class EthnicityModelBase : EntityModelBase
    {
        #region Private Fields

        /// <summary>
        /// Every field is nullable, so a property that was never set reads back as null rather than
        /// 0 or false, and the setters compare null like any other value.
        /// </summary>
        private int? _ethnicityId;
        private string? _name;
        private bool? _active;
        private string? _cdcId;
        private string? _cdcRollupId;
        private string? _createUser;
        private DateTime? _createDate;
        private string? _updateUser;
        private DateTime? _updateDate;
        private string? _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// Backs the overridden RowVersion as a string; only the RowVersion property reads or
        /// writes it in this class.
        /// </summary>
        private string? _rowVersion;

        #endregion

        #region Public Properties

        /// <summary> 
        /// Gets or sets the EthnicityId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ethnicity ID", Description = "", Hint = "Ethnicity ID.", ParentTable = "")]
        [DisplayName("Ethnicity ID")]
        public virtual int? EthnicityId
        {
            get { return _ethnicityId; }
            set
            {
                // For int? the lifted == is true when both sides are null or both hold the same
                // number, so assigning 5 twice or null twice returns here without a notification,
                // while going from 5 to null counts as a change.
                if(value == _ethnicityId)
					return;
                _ethnicityId = value;
                // The field is updated before the call, so anything OnPropertyChanged does that
                // reads EthnicityId back sees the new value; the name is a literal, so renaming
                // the property means changing this string too.
                OnPropertyChanged(value, "EthnicityId");
            }
        }

        /// <summary> 
        /// Gets or sets the Name.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "Ethnicity Name.", ParentTable = "")]
        [DisplayName("Name")]
        [MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
        [Required(ErrorMessage = "Name is required")]
        public virtual string? Name
        {
            // Required rejects null and, by default, empty or whitespace-only text, and
            // MaxLength(60) lets null through, so Name validates only as non-blank text of 1 to 60
            // characters; the setter itself enforces neither rule and stores any string.
            get { return _name; }
            set
            {
                // String == compares contents ordinally, so assigning an equal but separate string
                // instance is no change, while "abc" to "ABC" is a change and notifies.
                if(value == _name)
					return;
                _name = value;
                OnPropertyChanged(value, "Name");
            }
        }

        /// <summary> 
        /// Gets or sets the Active.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Ethnicity is still in use.", ParentTable = "")]
        [DisplayName("Active")]
        [Required(ErrorMessage = "Active is required")]
        public virtual bool? Active
        {
            // Required on a bool? fails only on null, so both true and false pass validation.
            get { return _active; }
            set
            {
                // With three possible states, moving from null to false is a change and raises a
                // notification.
                if(value == _active)
					return;
                _active = value;
                OnPropertyChanged(value, "Active");
            }
        }

        /// <summary> 
        /// Gets or sets the CdcId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "CDC Id", Description = "", Hint = "Id code as determined by CDC.", ParentTable = "")]
        [DisplayName("CDC Id")]
        [MaxLength(50, ErrorMessage = "CDC Id exceeds maximum length of 50")]
        public virtual string? CdcId
        {
            // MaxLength(50) is the only validation here: null and empty text pass, and a
            // 51-character value fails.
            get { return _cdcId; }
            set
            {
                if(value == _cdcId)
					return;
                _cdcId = value;
                OnPropertyChanged(value, "CdcId");
            }
        }

        /// <summary> 
        /// Gets or sets the CdcRollupId.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 50, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "CDC Rollup Id", Description = "", Hint = "Id rollup code as determined by CDC.", ParentTable = "")]
        [DisplayName("CDC Rollup Id")]
        [MaxLength(50, ErrorMessage = "CDC Rollup Id exceeds maximum length of 50")]
        public virtual string? CdcRollupId
        {
            // Held independently of CdcId under the same 50-character limit; setting one never
            // alters the other.
            get { return _cdcRollupId; }
            set
            {
                if(value == _cdcRollupId)
					return;
                _cdcRollupId = value;
                OnPropertyChanged(value, "CdcRollupId");
            }
        }

        /// <summary> 
        /// Gets or sets the CreateUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string? CreateUser
        {
            // The create, update and delete user fields each accept null or up to 60 characters,
            // and nothing in this class fills them in; they change only through their own setters.
            get { return _createUser; }
            set
            {
                if(value == _createUser)
					return;
                _createUser = value;
                OnPropertyChanged(value, "CreateUser");
            }
        }

        /// <summary> 
        /// Gets or sets the CreateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
            get { return _createDate; }
            set
            {
                // DateTime equality compares ticks and ignores DateTimeKind, so replacing a local
                // value with a UTC value that has the same ticks returns here, keeping the old
                // Kind and sending no notification.
                if(value == _createDate)
					return;
                _createDate = value;
                OnPropertyChanged(value, "CreateDate");
            }
        }

        /// <summary> 
        /// Gets or sets the UpdateUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string? UpdateUser
        {
            get { return _updateUser; }
            set
            {
                if(value == _updateUser)
					return;
                _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
            }
        }

        /// <summary> 
        /// Gets or sets the UpdateDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
            get { return _updateDate; }
            set
            {
                if(value == _updateDate)
					return;
                _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
            }
        }

        /// <summary> 
        /// Gets or sets the DeleteUser.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string? DeleteUser
        {
            get { return _deleteUser; }
            set
            {
                if(value == _deleteUser)
					return;
                _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
            }
        }

        /// <summary> 
        /// Gets or sets the DeleteDate.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
            // DeleteDate and DeleteUser are plain values here; setting them does not touch Active
            // or any other field.
            get { return _deleteDate; }
            set
            {
                if(value == _deleteDate)
					return;
                _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
            }
        }

        /// <summary> 
        /// Gets or sets the RowVersion.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string? RowVersion 
        {
            // Overrides the base member with this class's own field, so code holding an
            // EntityModelBase reference reads and writes _rowVersion through the same
            // skip-if-equal setter.
            get { return _rowVersion; }
            set
            {
                if(value == _rowVersion)
					return;
                _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
            }
        }

        /// <summary>
        /// Gets or sets the models unique number.
        /// </summary>
		public override int? UniqueNumber 
        { 
            // Has no field of its own: setting UniqueNumber to 7 goes through the EthnicityId
            // setter, stores 7 in _ethnicityId and raises a notification named "EthnicityId",
            // never "UniqueNumber".
            get { return this.EthnicityId; }
            set { this.EthnicityId = value; }
        }

        /// <summary>
        /// Static, so it is read through the type, such as EthnicityModelBase.FriendlyName, and
        /// cannot be reached or overridden through an EntityModelBase reference; for this type it
        /// returns the same text as EntityName.
        /// </summary>
        public static string FriendlyName
			{
                
                get { return "Ethnicity"; }

            }

        /// <summary>
        /// Returns a fixed, space-free name that stays the same for every instance, because it is
        /// static and belongs to the type.
        /// </summary>
        public static string EntityName
			{
                
                get { return "Ethnicity"; }

            }

        #endregion
    }
}
