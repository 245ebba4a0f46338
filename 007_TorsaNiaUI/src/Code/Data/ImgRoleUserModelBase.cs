/*
 * Holds one link between a user and an Image Role for the UI, plus three display fields: a
 * formatted user name, the role name and the role's active flag. The link needs a user id and a
 * role id, and both must be set to pass validation. The audit, row-version and change-notification
 * pattern is the same as the Image Role model: setters skip unchanged values, and UniqueNumber
 * forwards to this record's own key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System;

namespace TorsaNia.UI.Code.Data
{
    public class ImgRoleUserModelBase : EntityModelBase
    {
        /// <summary>
        /// None of the three display fields carries validation attributes, and their metadata gives
        /// no length limit (MaxLength 0).
        /// </summary>
        private string _formattedName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("User")]
        public virtual string FormattedName { get => _formattedName; set { if (value == _formattedName) return; _formattedName = value; OnPropertyChanged(value); } }

        private string _roleName;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Role", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Role")]
        public virtual string RoleName { get => _roleName; set { if (value == _roleName) return; _roleName = value; OnPropertyChanged(value); } }

        /// <summary>
        /// A plain bool, unlike Active on the Image Role model, so it defaults to false and an
        /// instance that was never filled reads as an inactive role.
        /// </summary>
        private bool _roleActive;
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Role Active", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Role Active")]
        public virtual bool RoleActive { get => _roleActive; set { if (value == _roleActive) return; _roleActive = value; OnPropertyChanged(value); } }


        /// <summary>
        /// Primary key of the link itself, which UniqueNumber reads and writes.
        /// </summary>
        private int? _imgRoleUserId;
        [PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User Roles", Description = "", Hint = "The Unique Number of the Image Role User.", ParentTable = "")]
        [DisplayName("User Roles")]
        public virtual int? ImgRoleUserId { get => _imgRoleUserId; set { if (value == _imgRoleUserId) return; _imgRoleUserId = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Nullable so that Required can catch an unset user. With a plain int it would default to
        /// 0, which Required would accept.
        /// </summary>
        private int? _dravivelUserId;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "User", Description = "", Hint = "The User with a specific Image Role.", ParentTable = "")]
        [DisplayName("User")]
		[Required(ErrorMessage = "User is required")]
        public virtual int? DravivelUserId { get => _dravivelUserId; set { if (value == _dravivelUserId) return; _dravivelUserId = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Same name and type as the key on the Image Role model. Required here means a link with
        /// no role fails validation.
        /// </summary>
        private int? _imgRoleId;
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Role", Description = "", Hint = "v", ParentTable = "")]
        [DisplayName("Role")]
		[Required(ErrorMessage = "Role is required")]
        public virtual int? ImgRoleId { get => _imgRoleId; set { if (value == _imgRoleId) return; _imgRoleId = value; OnPropertyChanged(value); } }

        /// <summary>
        /// Audit user names are limited to 60 characters but may be null; the dates beside them
        /// carry no validation.
        /// </summary>
        private string _createUser;
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual string CreateUser { get => _createUser; set { if (value == _createUser) return; _createUser = value; OnPropertyChanged(value); } }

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
        /// Overrides the base class's RowVersion, as in the Image Role model.
        /// </summary>
        private string _rowVersion;
       	[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [DisplayName("RowVersion")]
        public override string RowVersion { get => _rowVersion; set { if (value == _rowVersion) return; _rowVersion = value; OnPropertyChanged(value); } }

		
			   
		/// <summary>
		/// Forwards to ImgRoleUserId, the link's own key, not to ImgRoleId. Pointing it at the role
		/// id would make every link to the same role share one key.
		/// </summary>
		public override int? UniqueNumber {
			get { return ImgRoleUserId; }
			set { ImgRoleUserId = value; }
		}
		
		/// <summary>
		/// The friendly name of the model
		/// Used in error messages etc.
		/// </summary>
		public static string FriendlyName
        {
			// Static text used where the model is named to the user.
			get { return "Imaget Role User"; }
        }

		/// <summary>
		/// Returns the Entity Name
		/// </summary>
		public static string EntityName
		{
			// Static, so the concrete type must be named to read it.
			get { return "ImgRoleUser"; }
		}
	}
}
