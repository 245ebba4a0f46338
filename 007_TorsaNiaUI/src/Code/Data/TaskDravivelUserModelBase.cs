using TorsaNia.Shared;
using System;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	///<summary>
	///This is the base class that represents a full row of TaskDravivelUser
	/// if the class does not contain the field, something is wrong
	///</summary>
	public class TaskDravivelUserModelBase : EntityModelBase 	{
	#region Fields
		/// <summary>
		/// Nullable so a new, unsaved row can carry no number until one is assigned.
		/// </summary>
		private int? _taskDravivelUserId;
		private int? _taskId;
		private int? _dravivelUserId;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;
		#endregion
		
		#region Properties
		///<summary>
		///Task Dravivel User ID : 
		/// The Task Dravivel User unique number.
		///Description : 
		///Hint : The Task Dravivel User unique number.
		///HtmlHint : The Task Dravivel User unique number.
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Task Dravivel User ID", Description = @"", Hint = @"The Task Dravivel User unique number.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Task Dravivel User ID")]
		public virtual int? TaskDravivelUserId
		{
			get
			{
				return _taskDravivelUserId;
			}
		
			set
			{
				// Lifted nullable comparison: null against null counts as no change, while null
				// against a number counts as a change and notifies.
				if (value == _taskDravivelUserId)
				{
					// no change, exit
					return;
				}
		
				_taskDravivelUserId = value;
				// The notification runs only after the field is updated, so a listener reading the
				// property sees the new value.
				OnPropertyChanged(value, "TaskDravivelUserId");
			}
		}
		
		///<summary>
		///Task ID : 
		/// The Task Dravivel User unique number.
		///Description : 
		///Hint : The Task Dravivel User unique number.
		///HtmlHint : The Task Dravivel User unique number.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Task ID", Description = @"", Hint = @"The Task Dravivel User unique number.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Task ID")]
		[Required(ErrorMessage = "Task ID is required")]
		public virtual int? TaskId
		{
			// TaskId and DravivelUserId are nullable even though both are required, so an empty
			// form can hold no value and validation reports it instead of silently showing zero.
			get
			{
				return _taskId;
			}
		
			set
			{
				if (value == _taskId)
				{
					// no change, exit
					return;
				}
		
				_taskId = value;
				OnPropertyChanged(value, "TaskId");
			}
		}
		
		///<summary>
		///User ID : 
		/// The Dravivel User assigned to the Task.
		///Description : 
		///Hint : The Dravivel User assigned to the Task.
		///HtmlHint : The Dravivel User assigned to the Task.
		///</summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"User ID", Description = @"", Hint = @"The Dravivel User assigned to the Task.", ParentTable = "")]
		[System.ComponentModel.DisplayName("User ID")]
		[Required(ErrorMessage = "User ID is required")]
		public virtual int? DravivelUserId
		{
			get
			{
				return _dravivelUserId;
			}
		
			set
			{
				if (value == _dravivelUserId)
				{
					// no change, exit
					return;
				}
		
				_dravivelUserId = value;
				OnPropertyChanged(value, "DravivelUserId");
			}
		}
		
		///<summary>
		///Create User : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create User", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get
			{
				return _createUser;
			}
		
			set
			{
				// String comparison is by value, so assigning an equal but distinct string raises
				// no notification. Null and empty are still different, so switching between them
				// does notify.
				if (value == _createUser)
				{
					// no change, exit
					return;
				}
		
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			}
		}
		
		///<summary>
		///Create Date : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Create Date", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get
			{
				return _createDate;
			}
		
			set
			{
				if (value == _createDate)
				{
					// no change, exit
					return;
				}
		
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			}
		}
		
		///<summary>
		///Update User : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update User", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get
			{
				return _updateUser;
			}
		
			set
			{
				if (value == _updateUser)
				{
					// no change, exit
					return;
				}
		
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			}
		}
		
		///<summary>
		///Update Date : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Update Date", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get
			{
				return _updateDate;
			}
		
			set
			{
				if (value == _updateDate)
				{
					// no change, exit
					return;
				}
		
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			}
		}
		
		///<summary>
		///Delete User : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete User", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get
			{
				return _deleteUser;
			}
		
			set
			{
				if (value == _deleteUser)
				{
					// no change, exit
					return;
				}
		
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			}
		}
		
		///<summary>
		///Delete Date : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"Delete Date", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get
			{
				return _deleteDate;
			}
		
			set
			{
				if (value == _deleteDate)
				{
					// no change, exit
					return;
				}
		
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			}
		}
		
		///<summary>
		///RowVersion : 
		///Description : 
		///Hint : 
		///HtmlHint : 
		///</summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = @"RowVersion", Description = @"", Hint = @"", ParentTable = "")]
		[System.ComponentModel.DisplayName("RowVersion")]
		public override string RowVersion
		{
			get
			{
				return _rowVersion;
			}
		
			set
			{
				if (value == _rowVersion)
				{
					// no change, exit
					return;
				}
		
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			}
		}
		
		/// <summary>
		/// Delegates to TaskDravivelUserId, so setting UniqueNumber also raises the
		/// "TaskDravivelUserId" notification rather than one named "UniqueNumber".
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				return TaskDravivelUserId;
			}
			set
			{
				TaskDravivelUserId = value;
			}
		}
		
		/// <summary>
		/// Static, so it is read from the type without an instance. The friendly label differs from
		/// EntityName, which matches the row name.
		/// </summary>
		public static string FriendlyName
		{
			get
			{
				return "Task Assignee";
			}
		}
		
		public static string EntityName
		{
			get
			{
				return "TaskDravivelUser";
			}
		}
		#endregion
	}
}
