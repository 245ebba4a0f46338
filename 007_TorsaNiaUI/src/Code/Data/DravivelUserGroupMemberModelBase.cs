/*
 * Holds one group-membership record as a bindable model. Each property keeps a private backing
 * field, and its setter stores a new value and then calls the inherited OnPropertyChanged,
 * skipping both when the value equals the stored one. The group and member ids carry
 * DataAnnotations Required checks, and CreateUser, UpdateUser and DeleteUser carry 60-character
 * MaxLength checks. The PropertyDescription attribute on every property adds label, hint and size
 * metadata alongside those checks. RowVersion and UniqueNumber override EntityModelBase members,
 * and UniqueNumber reads and writes the member id, so only one key is stored. The static
 * FriendlyName and EntityName give names for the type without needing an instance.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	public class DravivelUserGroupMemberModelBase : EntityModelBase
    {
		#region DravivelUserGroupMember Fields
		/// <summary>
		/// UserName has no MaxLength validation attribute, and its PropertyDescription says
		/// MaxLength = 0, so any length is accepted here.
		/// </summary>
		private string _userName;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "User Name",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("User Name")]
		public virtual string UserName
		{
			get{return _userName;}
            set
            {
                // String == compares contents, so assigning an equal string from a different
                // instance returns here without a notice; null over null also returns.
                if (value == _userName) return;
				_userName = value;
				// The notice goes out only after the field is stored, so a handler that reads
				// UserName back sees the new value.
				OnPropertyChanged(value);
            }
		}
		/// <summary>
		/// This is the one stored key; UniqueNumber forwards to it. Null is a valid stored state
		/// and is what UniqueNumber reports until an id is set.
		/// </summary>
		private int? _dravivelUserGroupMemberId;


		[PropertyDescription(
			Required = false,
			MaxLength = 9,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Dravivel User Group Member ID",
			Description = "",	
			Hint = "Unique identifier.",
			ParentTable = "")]
		
        [DisplayName("Dravivel User Group Member ID")]
		public virtual int? DravivelUserGroupMemberId
		{
			get{return _dravivelUserGroupMemberId;}
            set
            {
                // Lifted == on int?: with 5 stored, setting 5 returns early; with null stored,
                // setting 0 compares unequal, so 0 is stored and a notice fires.
                if (value == _dravivelUserGroupMemberId) return;
				_dravivelUserGroupMemberId = value;
				OnPropertyChanged(value);
            }
		}
		
		private int? _dravivelUserGroupId;


		/// <summary>
		/// The DataAnnotations Required check on an int? fails only for null, so 0 or a negative id
		/// still passes. PropertyDescription Required = true is separate metadata and is not what
		/// Validator checks.
		/// </summary>
		[PropertyDescription(
			Required = true,
			MaxLength = 9,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Group",
			Description = "",	
			Hint = "Group this member belongs to.",
			ParentTable = "")]
		
        [DisplayName("Group")]
        [Required(ErrorMessage = "Group is required")]
		public virtual int? DravivelUserGroupId
		{
			get{return _dravivelUserGroupId;}
            set
            {
                if (value == _dravivelUserGroupId) return;
				_dravivelUserGroupId = value;
				OnPropertyChanged(value);
            }
		}
		
		private int? _memberDravivelUserId;


		/// <summary>
		/// Together with DravivelUserGroupId, this makes a record validate only once both the group
		/// id and the member id are non-null.
		/// </summary>
		[PropertyDescription(
			Required = true,
			MaxLength = 9,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Member",
			Description = "",	
			Hint = "User who is a member of this group.",
			ParentTable = "")]
		
        [DisplayName("Member")]
        [Required(ErrorMessage = "Member is required")]
		public virtual int? MemberDravivelUserId
		{
			get{return _memberDravivelUserId;}
            set
            {
                if (value == _memberDravivelUserId) return;
				_memberDravivelUserId = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _createUser;
		
		/// <summary>
		/// MaxLength(60) lets null through and rejects a 61-character string with the given
		/// message. The 60 in PropertyDescription repeats the limit but is separate, so changing
		/// one leaves the other as it was.
		/// </summary>
		[PropertyDescription(
			Required = false,
			MaxLength = 60,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Create User",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Create User")]
        [MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get{return _createUser;}
            set
            {
                if (value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value);
            }
		}
		
		private DateTime? _createDate;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Create Date",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get{return _createDate;}
            set
            {
                // DateTime equality compares ticks only, so a value with the same ticks but a
                // different Kind counts as equal, and the stored Kind is kept.
                if (value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _updateUser;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 60,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Update User",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Update User")]
        [MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get{return _updateUser;}
            set
            {
                if (value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value);
            }
		}
		
		private DateTime? _updateDate;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Update Date",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get{return _updateDate;}
            set
            {
                if (value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _deleteUser;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 60,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Delete User",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Delete User")]
        [MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get{return _deleteUser;}
            set
            {
                if (value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value);
            }
		}
		
		private DateTime? _deleteDate;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "Delete Date",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get{return _deleteDate;}
            set
            {
                if (value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value);
            }
		}
		
		private string _rowVersion;
		
		[PropertyDescription(
			Required = false,
			MaxLength = 0,
			Scale = 0,
			LogicalFieldType = LogicalFieldType.None,
			Label = "RowVersion",
			Description = "",	
			Hint = "",
			ParentTable = "")]
		
        [DisplayName("RowVersion")]
		public override string RowVersion
		{
			get{return _rowVersion;}
            set
            {
                // RowVersion is an override of an EntityModelBase member, but storage and
                // notification work like the other properties here: string equality, then store,
                // then notify.
                if (value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value);
            }
		}
		#endregion
		
		#region Entity Implementation
		/// <summary>
		/// UniqueNumber is an alias, not a copy. Reading or writing it goes straight through
		/// DravivelUserGroupMemberId, so that property's change notice also fires when UniqueNumber
		/// is set.
		/// </summary>
		public override int? UniqueNumber { get => DravivelUserGroupMemberId; set => DravivelUserGroupMemberId = value; }
		
		/// <summary>
		/// FriendlyName and EntityName are static, so they can be read from the type without
		/// creating a model.
		/// </summary>
		public static string FriendlyName => "Dravivel User Group Members";
		
		public static string EntityName => "DravivelUserGroupMember";
		#endregion
    }
}
