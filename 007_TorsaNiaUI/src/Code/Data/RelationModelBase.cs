/*
 * Holds one relation record, described by its own hint as a relation to a patient, in nullable
 * fields behind virtual properties. Each setter compares the incoming value with its field and,
 * only when they differ, stores it and calls OnPropertyChanged. Attributes supply labels, hints,
 * required flags and length limits for DataAnnotations validation and other metadata readers.
 * UniqueNumber maps onto RelationId, and two static properties both return the same name for the
 * type.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using TorsaNia.Shared;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Extends EntityModelBase, overriding its RowVersion and UniqueNumber; all other properties
	/// are virtual.
	/// </summary>
	public class RelationModelBase : EntityModelBase
	{
		/// <summary>
		/// Without a DataAnnotations Required attribute, a null RelationId passes validation.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Relation ID", Description = "", Hint = "The unique number of the Relation value.", ParentTable = ""), DisplayName("Relation ID")]
		public virtual Nullable<int> RelationId
		{
			get
			{
				return _relationId;
			}
			set
			{
				// Under lifted equality a null stays equal to null, so reassigning null is silent,
				// while null to 0 or 0 to null notifies.
				if (!(value == _relationId)) 
    			{
					_relationId = value;
					// Notification comes after the assignment, so handlers see the new value when
					// they read the property.
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Required rejects null, empty and whitespace-only text by default; MaxLength(100) rejects
		/// anything longer than 100 characters.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 100, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Description", Description = "", Hint = "The description of the Relation to the Patient.", ParentTable = ""), DisplayName("Description"), MaxLength(100, ErrorMessage="Description exceeds maximum length of 100"), Required(ErrorMessage="Description is required")]
		public virtual string Description
		{
			get
			{
				return _description;
			}
			set
			{
				// Content comparison: an equal string from another source raises nothing, but null
				// versus "" does.
				if (value != _description) 
    			{
					_description = value;
					OnPropertyChanged(value);
				}
			}
		}
		
		/// <summary>
		/// Required on a nullable bool fails only for null; the MaxLength = 1 in
		/// PropertyDescription has no DataAnnotations counterpart.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Relation value is active.", ParentTable = ""), DisplayName("Active"), Required(ErrorMessage="Active is required")]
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
		/// Optional audit text limited to 60 characters by MaxLength; 61 characters fails
		/// validation.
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
				// DateTime equality ignores Kind and compares ticks, so a Kind-only change stores
				// nothing and raises nothing.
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
		/// Overrides the base RowVersion, giving the base type access to this field under the same
		/// change-only rule.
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
		/// Reads and writes through RelationId, so there is a single stored key and a single
		/// notification per real change.
		/// </summary>
		public override Nullable<int> UniqueNumber
		{
			get
			{
				return RelationId;
			}
			set
			{
				this.RelationId = value;
			}
		}
		
		/// <summary>
		/// Here FriendlyName and EntityName return the same text, since the name has no second
		/// word.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Relation";
			}
		}
		
		public static string EntityName
		{
			get
			{
				return "Relation";
			}
		}
		
	#region Data Members
		/// <summary>
		/// Every field starts null, so a new instance has all properties null.
		/// </summary>
		private Nullable<int> _relationId;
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
