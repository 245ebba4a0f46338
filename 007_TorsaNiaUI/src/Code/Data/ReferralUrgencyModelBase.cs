/*
 * Holds one referral urgency record as nullable fields with property wrappers over
 * EntityModelBase. A setter ends at once when given the value already stored; otherwise it updates
 * the field and passes the new value and property name to OnPropertyChanged. Name, Active and the
 * audit user fields carry DataAnnotations limits for a validator to check. UniqueNumber and
 * ReferralUrgencyId share one field, and two static properties name the type.
 */
using System;
using System.ComponentModel;
using TorsaNia.UI.Code.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class ReferralUrgencyModelBase : EntityModelBase
    {
 
		/// <summary>
		/// Nullable types let every field, the ID included, hold null until assigned, and the
		/// setters treat null as a value of its own.
		/// </summary>
		private int? _referralUrgencyId;
		private string _name;
		private bool? _active;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;
		

		[PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Referral Urgency ID", Description="", Hint="The unique number of the Referral Urgency.", ParentTable="")]
		[DisplayName("Referral Urgency ID")]
	
		public virtual int? ReferralUrgencyId {
			get { return _referralUrgencyId; }
			set
			{
				// For example, with 3 stored, assigning 3 returns here, while assigning null or 4
				// continues and notifies.
				if (value == _referralUrgencyId)
				{
					return;
				}
				_referralUrgencyId = value;
				OnPropertyChanged(value, "ReferralUrgencyId");
			}
		}
		
		/// <summary>
		/// Required fails on null, empty and whitespace-only names; MaxLength fails past 200
		/// characters.
		/// </summary>
		[PropertyDescription(Required=true, MaxLength=200, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="The name of the Referral Urgency.", ParentTable="")]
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
		
		[PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Referral Urgency is active or inactive.", ParentTable="")]
		[DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
	
		public virtual bool? Active {
			get { return _active; }
			set
			{
				// Lifted comparison treats null, false and true as three distinct values, so each
				// switch between them notifies.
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
				// Null equals null, and null compared with any date is unequal, so clearing
				// CreateDate or setting it for the first time always notifies.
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
				// The value is stored before notifying, so handlers read the new UpdateUser.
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
		/// MaxLength passes null, so DeleteUser may stay unset; 61 characters or more fails.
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
		/// Overrides the base RowVersion so this class keeps the token in its own string field
		/// behind the same compare-then-notify setter.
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
		/// Setting it runs the ReferralUrgencyId setter, so listeners see the name
		/// ReferralUrgencyId, and assigning the stored ID raises nothing.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return ReferralUrgencyId;}
			set { ReferralUrgencyId = value;}
		}

		/// <summary>
		/// Static, so it belongs to the type and is read without an instance; it cannot be
		/// overridden.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Referral Urgency"; }
		}

		/// <summary>
		/// The same words as FriendlyName without spaces.
		/// </summary>
		public static string EntityName
		{
			get { return "ReferralUrgency"; }
		}

    }
}
