/*
 * Represents one referral contact type record as nullable properties over EntityModelBase, each
 * kept in its own private field. Each setter returns early when the new value equals the stored
 * one. Otherwise it stores the value and then calls OnPropertyChanged with that value and the
 * property's name. UniqueNumber reads and writes the same field as ReferralContactTypeId, so
 * either name changes the one ID.
 */
using System;
using System.ComponentModel;
using TorsaNia.UI.Code.Data;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;


namespace TorsaNia.UI.Code.Data
{
    public class ReferralContactTypeModelBase : EntityModelBase
    {
 
		private int? _referralContactTypeId;
		private string _name;
		private bool? _active;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;
		

		[PropertyDescription(Required=false, MaxLength=9, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Referral Contact ID", Description="", Hint="The unique number of the Referral Contact type.", ParentTable="")]
		[DisplayName("Referral Contact ID")]
	
		public virtual int? ReferralContactTypeId {
			get { return _referralContactTypeId; }
			set
			{
				// int? uses lifted equality: null equals null and never equals a number. So 5 to
				// null or null to 5 both notify, while setting 5 over 5 does nothing.
				if (value == _referralContactTypeId)
				{
					return;
				}
				// The field is set before OnPropertyChanged runs, so anything that reads the
				// property during that call already sees the new value.
				_referralContactTypeId = value;
				OnPropertyChanged(value, "ReferralContactTypeId");
			}
		}
		
		/// <summary>
		/// Required rejects null and, by default, empty or whitespace-only text; MaxLength passes a
		/// 200-character name and fails a 201-character one.
		/// </summary>
		[PropertyDescription(Required=true, MaxLength=200, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Name", Description="", Hint="The name of the Referral Contact Type.", ParentTable="")]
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
		
		/// <summary>
		/// Required on a bool? fails only for null, so false is a valid value.
		/// </summary>
		[PropertyDescription(Required=true, MaxLength=1, Scale=0, LogicalFieldType=LogicalFieldType.None, Label="Active", Description="", Hint="Indicates if the Referral Contact Type is active.", ParentTable="")]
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
		
		/// <summary>
		/// MaxLength counts characters and lets null through, so an unset DeleteUser passes
		/// validation and only text over 60 characters fails.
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
		/// Overrides the base RowVersion so the value lives in this class's field and is compared
		/// as a string, ordinal and case-sensitive, before any notification.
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
		/// A write here goes through the ReferralContactTypeId setter, so the notification carries
		/// the name ReferralContactTypeId rather than UniqueNumber, and an equal value raises none.
		/// </summary>
		public override int? UniqueNumber
		{
			get { return ReferralContactTypeId;}
			set { ReferralContactTypeId = value;}
		}

		/// <summary>
		/// Static, so it is read through the class name; it cannot be overridden or reached through
		/// an EntityModelBase reference.
		/// </summary>
		public static string FriendlyName
		{
			get { return "Referral Contact Type"; }
		}

		/// <summary>
		/// The same words as FriendlyName joined without spaces.
		/// </summary>
		public static string EntityName
		{
			get { return "ReferralContactType"; }
		}

    }
}
