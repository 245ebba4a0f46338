/*
 * Holds one Image Role record for the UI: a numeric key, a required name, a required active flag,
 * audit user and date pairs for create, update and delete, and a row version string. Each setter
 * returns early when the new value equals the stored one, so OnPropertyChanged is called only when
 * a value really changes. PropertyDescription carries labels, hints and length metadata, while the
 * DataAnnotations attributes add the validation messages. UniqueNumber exposes ImgRoleId through
 * the base class's generic key, and the two static properties supply a display name and an entity
 * name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System;

namespace TorsaNia.UI.Code.Data
{
    public class ImgRoleModelBase : EntityModelBase
    {
        /// <summary>
        /// Backing field for the key, nullable so it can hold no value. The metadata allows 9
        /// digits, but no validation attribute here enforces that limit.
        /// </summary>
        private int? _imgRoleId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image Role Id", Description = "", Hint = "Image Role unique number.", ParentTable = "")]
        [DisplayName("Image Role Id")]
        public virtual int? ImgRoleId { get => _imgRoleId; set { if (value == _imgRoleId) return; _imgRoleId = value; OnPropertyChanged(value); } }

        /// <summary>
        /// The setter compares strings by value, so assigning the same text again raises nothing.
        /// Going from null to "" does count as a change.
        /// </summary>
        private string _name;
        [PropertyDescription(Required = true, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "Image Role Name", ParentTable = "")]
        [DisplayName("Name")]
		[MaxLength(60, ErrorMessage = "Name exceeds maximum length of 60")]
		[Required(ErrorMessage = "Name is required")]
        public virtual string Name { get => _name; set { if (value == _name) return; _name = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Nullable on purpose: Required fails only on null here, so a plain bool (never null)
        /// would always pass, and false would still count as a valid answer.
        /// </summary>
        private bool? _active;
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Image Role is active.", ParentTable = "")]
        [DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
        public virtual bool? Active { get => _active; set { if (value == _active) return; _active = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Only MaxLength limits the audit user names; they may stay null, so a 61-character name
        /// fails validation but a missing one does not.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser { get => _createUser; set { if (value == _createUser) return; _createUser = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Nullable DateTime equality compares values, so null to null or the same instant twice
        /// raises no change.
        /// </summary>
        private DateTime? _createDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create Date")]
        public virtual DateTime? CreateDate { get => _createDate; set { if (value == _createDate) return; _createDate = value; OnPropertyChanged(value); } }

        private string _updateUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual string UpdateUser { get => _updateUser; set { if (value == _updateUser) return; _updateUser = value; OnPropertyChanged(value); } }

        private DateTime? _updateDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Update Date")]
        public virtual DateTime? UpdateDate { get => _updateDate; set { if (value == _updateDate) return; _updateDate = value; OnPropertyChanged(value); } }

        private string _deleteUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual string DeleteUser { get => _deleteUser; set { if (value == _deleteUser) return; _deleteUser = value; OnPropertyChanged(value); } }

        private DateTime? _deleteDate;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate { get => _deleteDate; set { if (value == _deleteDate) return; _deleteDate = value; OnPropertyChanged(value); } }


        /// <summary>
        /// Overrides the base class's RowVersion but keeps the same early-return setter as the
        /// other properties.
        /// </summary>
        private string _rowVersion;
       	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion { get => _rowVersion; set { if (value == _rowVersion) return; _rowVersion = value; OnPropertyChanged(value); } }
	

		/// <summary>
		/// Reads and writes go straight through ImgRoleId. For example, setting UniqueNumber to 5
		/// sets ImgRoleId to 5 and raises its change once; a second assignment of 5 raises nothing.
		/// </summary>
		public override int? UniqueNumber {
			get { return ImgRoleId; }
			set { ImgRoleId = value; }
		}
		
		/// <summary>
		/// The friendly name of the model
		/// Used in error messages etc.
		/// </summary>
		public static string FriendlyName
        {
			// Static, so it cannot be overridden; a caller must name this concrete type to get
			// this text.
			get { return "Image Role"; }
        }

		/// <summary>
		/// Returns the Entity Name
		/// </summary>
		public static string EntityName
		{
			// Also static, and shorter than FriendlyName, with no space.
			get { return "ImgRole"; }
		}
	}
}
