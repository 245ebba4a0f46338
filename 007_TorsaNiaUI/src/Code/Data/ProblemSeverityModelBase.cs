/*
 * Holds one problem severity record in nullable fields, each behind a virtual property that writes
 * its field and calls OnPropertyChanged only when the incoming value differs from the stored one.
 * Attributes on the properties record labels, hints, the 100 and 60 character limits and which
 * values are required, for DataAnnotations validation and other readers of metadata. UniqueNumber
 * is a pass-through to ProblemSeverityId, so setting either changes the same field. Static
 * FriendlyName and EntityName return fixed names for the type.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using TorsaNia.Shared;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Subclass of EntityModelBase that overrides its RowVersion and UniqueNumber; the remaining
	/// properties are virtual for derived types to override.
	/// </summary>
	public class ProblemSeverityModelBase : EntityModelBase
	{
		/// <summary>
		/// Not marked Required for DataAnnotations, so a null ID passes validation.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Problem Severity ID", Description = "", Hint = "The unique number of the Problem Severity.", ParentTable = ""), DisplayName("Problem Severity ID")]
		public virtual Nullable<int> ProblemSeverityId
		{
			get
			{
				return _problemSeverityId;
			}
			set
			{
				// Nullable comparison: null against null is equal, so no event fires; null against
				// 0 is unequal, so one does.
				if (!(value == _problemSeverityId)) 
    			{
					_problemSeverityId = value;
					// Called only after the field holds the new value, so listeners reading the
					// property get the updated value.
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// By default the Required check fails on null, empty or whitespace-only strings, and
		/// MaxLength(100) fails at 101 characters.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Problem Severity.", ParentTable = ""), DisplayName("Description"), MaxLength(100, ErrorMessage="Description exceeds maximum length of 100"), Required(ErrorMessage="Description is required")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				// Compares string contents, not references; null and an empty string differ, so
				// switching between them notifies.
				if (value != _description) 
    			{
					_description = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// For a nullable bool, Required fails only on null; false is a valid value. The
		/// PropertyDescription MaxLength = 1 is not enforced by any DataAnnotations attribute.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Problem Severity item is active.", ParentTable = ""), DisplayName("Active"), Required(ErrorMessage="Active is required")]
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
		/// The user fields are optional but capped at 60 characters through DataAnnotations
		/// MaxLength.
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
				// DateTime == looks at ticks alone, so changing only the Kind of an otherwise
				// equal date is seen as no change.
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
		/// Overridden from the base type, so reads through an EntityModelBase reference reach this
		/// field; same notify-on-change rule as the rest.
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
		/// Delegates to ProblemSeverityId in both directions, so the comparison and notification
		/// happen once, in that property's setter.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				return ProblemSeverityId;
			}
			set
			{
				this.ProblemSeverityId = value;
			}
		}
		
		/// <summary>
		/// Fixed static text readable without an instance; it carries a space that EntityName does
		/// not.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Problem Severity";
			}
		}
		
		public static string EntityName
		{
			get
			{
				return "ProblemSeverity";
			}
		}
		
	#region Data Members
		/// <summary>
		/// Fields start null, so every property of a fresh instance is null until assigned.
		/// </summary>
		private Nullable<int> _problemSeverityId;
		private string _description;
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
