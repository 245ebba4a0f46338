/*
 * Holds one pregnancy status record as nullable fields behind virtual properties: its id,
 * description, enum value, active flag, audit stamps and row version. Each setter stores a new
 * value only when it differs from the current one, then passes that value to the base
 * OnPropertyChanged; equal values return without notifying. DataAnnotations attributes carry the
 * validation rules. UniqueNumber reads and writes PregnancyStatusId, so both names share one
 * field.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
    public class PregnancyStatusModelBase : EntityModelBase
    {

		/// <summary>
		/// All fields begin null, so the first non-null assignment to any property notifies, and
		/// assigning null to an unset property does not.
		/// </summary>
		private Int32? _pregnancyStatusId = (Int32?) null;
        private String _description;
        private PregnancyStatus? _pregnancyStatus = (PregnancyStatus?) null;
        private Boolean? _active;
        private String _createUser;
        private DateTime? _createDate = (DateTime?) null;
        private String _updateUser;
        private DateTime? _updateDate = (DateTime?) null;
        private String _deleteUser;
        private DateTime? _deleteDate = (DateTime?) null;
        private String _rowVersion;

		/// <summary>
		/// Without Required, an instance whose id is still null passes DataAnnotations validation.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pregnancy Status ID", Description = "", Hint = "The unique number of the Pregnancy Status.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Pregnancy Status ID")]
        public virtual Int32? PregnancyStatusId
        {
			get { return _pregnancyStatusId; }
            set
            {
                if (value == _pregnancyStatusId)
                {
                    return;
                }
                _pregnancyStatusId = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required rejects null, empty and whitespace-only descriptions. MaxLength(200) passes at
        /// 200 characters and fails at 201.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Pregnancy Status.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Description")]
		[MaxLength(200, ErrorMessage = "Description exceeds maximum length of 200")]
		[Required(ErrorMessage = "Description is required")]
        public virtual String Description
        {
			get { return _description; }
            set
            {
                if (value == _description)
                {
                    return;
                }
                _description = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Required on a nullable enum checks only for null, so any value passes, including a
        /// number cast to PregnancyStatus that names no defined member. The property shares its
        /// name with its enum type, and C# still binds the type in declarations such as the field
        /// above.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Pregnancy Status", Description = "", Hint = "Indicates if the Patient is pregnant.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Pregnancy Status")]
		[Required(ErrorMessage = "Pregnancy Status is required")]
        public virtual PregnancyStatus? PregnancyStatus
        {
			get { return _pregnancyStatus; }
            set
            {
                // Nullable enum equality compares the underlying values: null to null returns
                // early, and null to any member counts as a change.
                if (value == _pregnancyStatus)
                {
                    return;
                }
                _pregnancyStatus = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// Only null fails Required here; false is a valid, present value.
        /// </summary>
        [PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Pregnancy Status is active.", ParentTable = "")]
        [System.ComponentModel.DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
        public virtual Boolean? Active
        {
			get { return _active; }
            set
            {
                if (value == _active)
                {
                    return;
                }
                _active = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// The audit user and date properties only store what callers assign. Nothing in this class
        /// stamps them, and each user name is limited to 60 characters by MaxLength.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
        public virtual String CreateUser
        {
			get { return _createUser; }
            set
            {
                if (value == _createUser)
                {
                    return;
                }
                _createUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Create Date")]
        public virtual DateTime? CreateDate
        {
			get { return _createDate; }
            set
            {
                // DateTime equality compares ticks and ignores Kind, so re-assigning the same
                // instant with a different Kind returns without notifying.
                if (value == _createDate)
                {
                    return;
                }
                _createDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
        public virtual String UpdateUser
        {
			get { return _updateUser; }
            set
            {
                if (value == _updateUser)
                {
                    return;
                }
                _updateUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Update Date")]
        public virtual DateTime? UpdateDate
        {
			get { return _updateDate; }
            set
            {
                if (value == _updateDate)
                {
                    return;
                }
                _updateDate = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
        public virtual String DeleteUser
        {
			get { return _deleteUser; }
            set
            {
                if (value == _deleteUser)
                {
                    return;
                }
                _deleteUser = value;
                OnPropertyChanged(value);
            }
        }

        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("Delete Date")]
        public virtual DateTime? DeleteDate
        {
			get { return _deleteDate; }
            set
            {
                if (value == _deleteDate)
                {
                    return;
                }
                _deleteDate = value;
                OnPropertyChanged(value);
            }
        }

        /// <summary>
        /// This overrides the base RowVersion with a locally held string, using the same
        /// compare-then-notify setter as the other properties.
        /// </summary>
        [PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
        [System.ComponentModel.DisplayName("RowVersion")]
		public override String RowVersion
        {
			get { return _rowVersion; }
            set
            {
                if (value == _rowVersion)
                {
                    return;
                }
                _rowVersion = value;
                OnPropertyChanged(value);
            }
        }
		
		/// <summary>
		/// Getting or setting UniqueNumber goes through PregnancyStatusId, so its equality check
		/// and notification apply and no second copy of the id exists.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get { return PregnancyStatusId; }
			set { PregnancyStatusId = value; }
		}

		/// <summary>
		/// The two static names differ: FriendlyName returns "Pregnancy Status" with a space, while
		/// EntityName returns "PregnancyStatus" without one, so they cannot be used in place of
		/// each other.
		/// </summary>
		public static string FriendlyName
        {
            get { return "Pregnancy Status"; }
        }

        public static string EntityName
        {
            get { return "PregnancyStatus"; }
        }
    }
}
