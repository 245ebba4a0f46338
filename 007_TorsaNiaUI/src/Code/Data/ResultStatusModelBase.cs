/*
 * Holds one result status record in nullable fields behind virtual properties, with a status type,
 * a short name and an active flag beside the audit fields. Each setter stores its value and calls
 * OnPropertyChanged only when the new value differs from the old. Attributes give labels, hints,
 * required flags and length limits, with 20 characters for Name and 60 for audit users, for
 * DataAnnotations validation and other metadata readers. UniqueNumber maps to ResultStatusId, and
 * static properties return a spaced and a compact name for the type.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using TorsaNia.Shared;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Derives from EntityModelBase and overrides its RowVersion and UniqueNumber; all other
	/// properties are virtual.
	/// </summary>
	public class ResultStatusModelBase : EntityModelBase
	{
		/// <summary>
		/// No DataAnnotations Required here, so validation accepts a null ID.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Status ID", Description = "", Hint = "The unique number of the Result Status record.", ParentTable = ""), DisplayName("Result Status ID")]
		public virtual Nullable<int> ResultStatusId
		{
			get
			{
				return _resultStatusId;
			}
			set
			{
				// Lifted Nullable<int> equality: null equals null, so no event; null against any
				// number, 0 included, is unequal.
				if (!(value == _resultStatusId)) 
    			{
					_resultStatusId = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Required on a nullable enum fails only on null; any enum value, including one not named
		/// by ResultStatusType, passes that check.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Result Status Type", Description = "", Hint = "The Result Status for a Lab or Radiology order.", ParentTable = ""), DisplayName("Result Status Type"), Required(ErrorMessage="Result Status Type is required")]
		public virtual Nullable<ResultStatusType> ResultStatusType
		{
			get
			{
				return _resultStatusType;
			}
			set
			{
				// Enum values are compared by their underlying numbers through lifted ==, so null
				// to a value, or one value to another, notifies.
				if (!(value == _resultStatusType)) 
    			{
					_resultStatusType = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Required rejects null, empty and whitespace-only names by default; MaxLength(20) rejects
		/// 21 characters or more, a tighter limit than the 100 used for descriptions elsewhere.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 20, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Name", Description = "", Hint = "The name of the Result Status.", ParentTable = ""), DisplayName("Name"), MaxLength(20, ErrorMessage="Name exceeds maximum length of 20"), Required(ErrorMessage="Name is required")]
		public virtual string Name
		{
			get
			{
				return _name;
			}
			set
			{
				// String != compares contents, so null and "" count as different and notify, while
				// an equal string does not.
				if (value != _name) 
    			{
					_name = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Required rejects only null; MaxLength = 1 appears only in PropertyDescription.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Result Status is active.", ParentTable = ""), DisplayName("Active"), Required(ErrorMessage="Active is required")]
		public virtual Nullable<bool> Active
		{
			get
			{
				return _active;
			}
			set
			{
				if (!(value == _active)) 
    			{
					_active = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// The audit user is optional but limited to 60 characters by MaxLength.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = ""), DisplayName("Create User"), MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
			set
			{
				if (value != _createUser) 
    			{
					_createUser = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = ""), DisplayName("Create Date")]
		public virtual Nullable<DateTime> CreateDate
		{
			get
			{
				return _createDate;
			}
			set
			{
				// DateTime == compares ticks and ignores Kind, so a Kind-only change is not stored
				// or raised.
				if (!(value == _createDate)) 
    			{
					_createDate = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = ""), DisplayName("Update User"), MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;
			}
			set
			{
				if (value != _updateUser) 
    			{
					_updateUser = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = ""), DisplayName("Update Date")]
		public virtual Nullable<DateTime> UpdateDate
		{
			get
			{
				return _updateDate;
			}
			set
			{
				if (!(value == _updateDate)) 
    			{
					_updateDate = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = ""), DisplayName("Delete User"), MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;
			}
			set
			{
				if (value != _deleteUser) 
    			{
					_deleteUser = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = ""), DisplayName("Delete Date")]
		public virtual Nullable<DateTime> DeleteDate
		{
			get
			{
				return _deleteDate;
			}
			set
			{
				if (!(value == _deleteDate)) 
    			{
					_deleteDate = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Overrides the base RowVersion, so base-type code reads this field, with the usual
		/// change-only notification.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = ""), DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
			set
			{
				if (value != _rowVersion) 
    			{
					_rowVersion = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Forwards both ways to ResultStatusId, so there is one stored key and one notification
		/// per real change.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				return ResultStatusId;
			}
			set
			{
				this.ResultStatusId = value;
			}
		}
		
		/// <summary>
		/// A static constant with a space between words, unlike EntityName, read without an
		/// instance.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Result Status";
			}
		}
		
		public static string EntityName
		{
			get
			{
				return "ResultStatus";
			}
		}
		
	#region Data Members
		/// <summary>
		/// Every field starts null, so a new instance reports null everywhere, ResultStatusType
		/// included, until assigned.
		/// </summary>
		private Nullable<int> _resultStatusId;
		private Nullable<ResultStatusType> _resultStatusType;
		private string _name;
		private Nullable<bool> _active;
		private string _createUser;
		private Nullable<DateTime> _createDate;
		private string _updateUser;
		private Nullable<DateTime> _updateDate;
		private string _deleteUser;
		private Nullable<DateTime> _deleteDate;
		private string _rowVersion;
    #endregion
	}
}
