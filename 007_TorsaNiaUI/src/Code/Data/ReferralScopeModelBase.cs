/*
 * Models one referral scope record as nullable properties over EntityModelBase, each backed by a
 * private field. Setters compare first and leave both the field and the notification untouched
 * when the value is equal. A differing value is stored, then reported through OnPropertyChanged
 * with the property name. UniqueNumber is an alias for ReferralScopeId, and the static
 * FriendlyName and EntityName give names for the type itself.
 */
using System;
using System.ComponentModel;
using TorsaNia.UI.Code.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class ReferralScopeModelBase : EntityModelBase
    {
 
		private int? _referralScopeId;
		private string _name;
		private bool? _active;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;
		

		/// <summary>
		/// No DataAnnotations attribute sits on the ID, so null passes DataAnnotations validation.
		/// </summary>
		[PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Referral Scope ID", Description="", Hint="The unique number of the Referral Scope record.", ParentTable="")]
		[DisplayName("Referral Scope ID")]
	
		public virtual int? ReferralScopeId {
			get { return _referralScopeId; }
			set
			{
				// Lifted int? comparison: null to 7 and 7 to null are both changes, while 7 to 7
				// returns here without notifying.
				if (value == _referralScopeId)
				{
					return;
				}
				_referralScopeId = value;
				OnPropertyChanged(value, "ReferralScopeId");
			}
		}
		
		/// <summary>
		/// With Required and MaxLength(200), null, empty or all-whitespace text fails, as does
		/// anything over 200 characters.
		/// </summary>
		[PropertyDescription(Required=true, MaxLength=200, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="The description of the scope for an outbound referral.", ParentTable="")]
		[DisplayName("Name")]
		[MaxLength(200, ErrorMessage = "Name exceeds maximum length of 200")]
		[Required(ErrorMessage = "Name is required")]
	
		public virtual string Name {
			get { return _name; }
			set
			{
				if (value == _name)
				{
					return;
				}
				_name = value;
				OnPropertyChanged(value, "Name");
			}
		}
		
		[PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the referral scope is active or inactive.", ParentTable="")]
		[DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
	
		public virtual bool? Active {
			get { return _active; }
			set
			{
				// A bool? has three states, so null to false, false to true and true to null each
				// notify; only a repeat of the stored state returns early.
				if (value == _active)
				{
					return;
				}
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}
		
		/// <summary>
		/// MaxLength counts characters and treats null as valid, so CreateUser may stay unset.
		/// </summary>
		[PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create User", Description="", Hint="", ParentTable="")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
	
		public virtual string CreateUser {
			get { return _createUser; }
			set
			{
				if (value == _createUser)
				{
					return;
				}
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		}
		
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Create Date", Description="", Hint="", ParentTable="")]
		[DisplayName("Create Date")]
	
		public virtual DateTime? CreateDate {
			get { return _createDate; }
			set
			{
				// DateTime equality looks only at ticks, so changing only the Kind of CreateDate
				// is ignored here.
				if (value == _createDate)
				{
					return;
				}
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}
		
		[PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update User", Description="", Hint="", ParentTable="")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
	
		public virtual string UpdateUser {
			get { return _updateUser; }
			set
			{
				if (value == _updateUser)
				{
					return;
				}
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		}
		
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Update Date", Description="", Hint="", ParentTable="")]
		[DisplayName("Update Date")]
	
		public virtual DateTime? UpdateDate {
			get { return _updateDate; }
			set
			{
				if (value == _updateDate)
				{
					return;
				}
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		}
		
		[PropertyDescription(Required=false, MaxLength=60, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete User", Description="", Hint="", ParentTable="")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
	
		public virtual string DeleteUser {
			get { return _deleteUser; }
			set
			{
				if (value == _deleteUser)
				{
					return;
				}
				// The field changes before OnPropertyChanged runs, so any code it triggers reads
				// the new DeleteUser.
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		}
		
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Delete Date", Description="", Hint="", ParentTable="")]
		[DisplayName("Delete Date")]
	
		public virtual DateTime? DeleteDate {
			get { return _deleteDate; }
			set
			{
				if (value == _deleteDate)
				{
					return;
				}
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		}
		
		/// <summary>
		/// Overrides the base RowVersion; the token is held as a string and compared ordinally
		/// before any notification.
		/// </summary>
		[PropertyDescription(Required=false, MaxLength=0, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="RowVersion", Description="", Hint="", ParentTable="")]
		[DisplayName("RowVersion")]
		public override string RowVersion {
			get { return _rowVersion; }
			set
			{
				if (value == _rowVersion)
				{
					return;
				}
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
 		}
		
		/// <summary>
		/// Writes pass through the ReferralScopeId setter, so they notify under ReferralScopeId.
		/// Reads return whatever that property holds, null included.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return ReferralScopeId;}
			set { ReferralScopeId = value;}
		}

		/// <summary>
		/// Static and not overridable, so it is read as ReferralScopeModelBase.FriendlyName rather
		/// than from an instance.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Referral Scope"; }
		}

		/// <summary>
		/// The same words as FriendlyName without spaces.
		/// </summary>
		public static string EntityName
		{
			get { return "ReferralScope"; }
		}

    }
}
