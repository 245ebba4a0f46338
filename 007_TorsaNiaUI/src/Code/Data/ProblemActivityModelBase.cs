/*
 * Holds one problem activity record in nullable fields, each behind a virtual property whose
 * setter stores the new value and calls OnPropertyChanged only when it differs from the stored
 * one. The attributes on each property carry a label, a hint, length limits and required flags,
 * which DataAnnotations validation and other metadata readers can pick up. UniqueNumber reads and
 * writes ProblemActivityId, so the base type's key and the ID are one value. Two static strings
 * give a spaced name and a compact entity name for the type.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using TorsaNia.Shared;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Overrides RowVersion and UniqueNumber from EntityModelBase; every other property is virtual,
	/// so a derived type can replace its accessors.
	/// </summary>
	public class ProblemActivityModelBase : EntityModelBase
	{
		/// <summary>
		/// Has no DataAnnotations Required, so validation accepts a null ID.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Problem Activity ID", Description = "", Hint = "The unique number of the Problem Activity.", ParentTable = ""), DisplayName("Problem Activity ID")]
		public virtual Nullable<int> ProblemActivityId
		{
			get
			{
				return _problemActivityId;
			}
			set
			{
				// Lifted == on Nullable<int> counts two nulls as equal and null against any
				// number, 0 included, as unequal: null to 0 raises a change, null to null does
				// not.
				if (!(value == _problemActivityId)) 
    			{
					_problemActivityId = value;
					// Runs after the field is written, so a handler that reads the property back
					// sees the new value.
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Required on a string rejects null, empty and whitespace-only text by default;
		/// MaxLength(100) rejects 101 characters or more.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Problem Activity.", ParentTable = ""), DisplayName("Description"), MaxLength(100, ErrorMessage="Description exceeds maximum length of 100"), Required(ErrorMessage="Description is required")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				// String != compares contents, so assigning an equal but separate string raises
				// nothing, while null and "" count as different.
				if (value != _description) 
    			{
					_description = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Required only rejects null here, since true and false are both values; MaxLength = 1 has
		/// no matching DataAnnotations length check.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Problem Activity value is active.", ParentTable = ""), DisplayName("Active"), Required(ErrorMessage="Active is required")]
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
				// DateTime equality compares ticks only, so a new value with the same ticks but a
				// different Kind is treated as unchanged and raises no notification.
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
		/// Overrides the base member, so code holding an EntityModelBase reads this field, with the
		/// same change-only notification as the other properties.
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
		/// Keeps no field of its own: setting UniqueNumber to 5 goes through the ProblemActivityId
		/// setter, which compares, stores and notifies once.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				return ProblemActivityId;
			}
			set
			{
				this.ProblemActivityId = value;
			}
		}
		
		/// <summary>
		/// Static and fixed, so it is read from the type with no instance; this name has a space
		/// between words, EntityName has none.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Problem Activity";
			}
		}
		
		public static string EntityName
		{
			get
			{
				return "ProblemActivity";
			}
		}
		
	#region Data Members
		/// <summary>
		/// All backing fields start null, so a new instance reports null for every property until
		/// one is set.
		/// </summary>
		private Nullable<int> _problemActivityId;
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
