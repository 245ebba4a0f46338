/*
 * Holds one referral injury type record, made of a name, an active flag and audit user and date
 * fields, on top of EntityModelBase. Every property keeps its value in a private nullable field. A
 * setter does nothing when handed the value already stored; otherwise it saves the value and
 * passes it with the property name to OnPropertyChanged. The static FriendlyName and EntityName
 * give this type's names without needing an instance.
 */
using System;
using System.ComponentModel;
using TorsaNia.UI.Code.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class ReferralInjuryTypeModelBase : EntityModelBase
    {
 
		/// <summary>
		/// All fields start null, so a new instance reads null from every property until something
		/// is assigned.
		/// </summary>
		private int? _referralInjuryTypeId;
		private string _name;
		private bool? _active;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;
		

		[PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Referral Injury ID", Description="", Hint="The unique number of the Outbound Referral Injury Type.", ParentTable="")]
		[DisplayName("Referral Injury ID")]
	
		public virtual int? ReferralInjuryTypeId {
			get { return _referralInjuryTypeId; }
			set
			{
				if (value == _referralInjuryTypeId)
				{
					return;
				}
				_referralInjuryTypeId = value;
				OnPropertyChanged(value, "ReferralInjuryTypeId");
			}
		}
		
		/// <summary>
		/// The display label and error messages say Injury Type while the property stays Name, so
		/// code that binds by property name must use Name.
		/// </summary>
		[PropertyDescription(Required=true, MaxLength=200, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Injury Type", Description="", Hint="The name of the Injury Type.", ParentTable="")]
		[DisplayName("Injury Type")]
		[MaxLength(200, ErrorMessage = "Injury Type exceeds maximum length of 200")]
		[Required(ErrorMessage = "Injury Type is required")]
	
		public virtual string Name {
			get { return _name; }
			set
			{
				// String == compares text ordinally, so a new instance with the same characters is
				// ignored, but moving between null and an empty string notifies.
				if (value == _name)
				{
					return;
				}
				_name = value;
				OnPropertyChanged(value, "Name");
			}
		}
		
		/// <summary>
		/// Required on a bool? only catches null; an explicit false passes.
		/// </summary>
		[PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Outbound Referral Injury Type is active.", ParentTable="")]
		[DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
	
		public virtual bool? Active {
			get { return _active; }
			set
			{
				if (value == _active)
				{
					return;
				}
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}
		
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
				// DateTime? equality compares ticks and ignores Kind, so a local and a UTC value
				// with the same ticks count as unchanged and raise no notification.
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
				// Assigning before notifying means handlers called from OnPropertyChanged read the
				// updated UpdateUser.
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
		
		/// <summary>
		/// MaxLength lets null through, so only a DeleteUser longer than 60 characters fails
		/// validation.
		/// </summary>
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
		/// Overrides the base RowVersion, keeping the token here as a string behind the same
		/// skip-if-equal setter.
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
		/// Forwards to ReferralInjuryTypeId, so a write notifies under that name, not UniqueNumber.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return ReferralInjuryTypeId;}
			set { ReferralInjuryTypeId = value;}
		}

		/// <summary>
		/// Static, so callers name this class to read it; it cannot be overridden and has no
		/// per-instance value.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Referral Injury Type"; }
		}

		/// <summary>
		/// The same words as FriendlyName joined without spaces.
		/// </summary>
		public static string EntityName
		{
			get { return "ReferralInjuryType"; }
		}

    }
}
