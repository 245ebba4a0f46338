/*
 * Holds one link between a task tag and the task tag that is generated when it completes, together
 * with audit and concurrency fields, as an entity model. Every setter returns early when the
 * incoming value equals the stored one; otherwise it stores the value and passes it, with the
 * property name, to the inherited OnPropertyChanged. UniqueNumber and RowVersion override
 * EntityModelBase members, and UniqueNumber reads and writes through TaskTagCompletionTagId rather
 * than through a field of its own. Validation requires the two tag ids and the Required flag, and
 * it caps the three user-name properties at 60 characters.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// EntityModelBase declares the RowVersion and UniqueNumber members overridden below, and it
	/// supplies the OnPropertyChanged overload that the setters call.
	/// </summary>
	public class TaskTagCompletionTagModelBase : EntityModelBase
	{
		#region Fields

		/// <summary>
		/// TaskTypeName and TaskTagName are display strings with no validation attributes, and they
		/// are kept separate from the numeric TaskTagId.
		/// </summary>
		private string _taskTypeName;
		private string _taskTagName;
		/// <summary>
		/// Null until assigned. This field also backs UniqueNumber, so the two always hold the same
		/// value.
		/// </summary>
		private int? _taskTagCompletionTagId;
		private int? _taskTagId;
		private int? _spawnedTaskTagId;
		/// <summary>
		/// Nullable, so an unset flag stays distinct from false. The Required attribute fails only
		/// on null, and an explicit false passes.
		/// </summary>
		private bool? _required;
		private string _createUser;
		private DateTime? _createDate;
		private string _updateUser;
		private DateTime? _updateDate;
		private string _deleteUser;
		private DateTime? _deleteDate;
		private string _rowVersion;

		#endregion

		#region Public Properties
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Type", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Task Type")]
		public virtual string TaskTypeName
		{
			get { return _taskTypeName; }
			set
			{
				// String == compares contents, so assigning an equal but distinct string instance
				// returns early without notifying.
				if (value == _taskTypeName) return;
				_taskTypeName = value;
				OnPropertyChanged(value, nameof(TaskTypeName));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Tag")]
		public virtual string TaskTagName
		{
			get { return _taskTagName; }
			set
			{
				if (value == _taskTagName) return;
				_taskTagName = value;
				OnPropertyChanged(value, nameof(TaskTagName));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Tag Completion Tag ID", Description = "", Hint = "The unique number the Task Tag Completion Tag record.", ParentTable = "")]
		[DisplayName("Task Tag Completion Tag ID")]
		public virtual int? TaskTagCompletionTagId
		{
			get { return _taskTagCompletionTagId; }
			set
			{
				if (value == _taskTagCompletionTagId) return;
				_taskTagCompletionTagId = value;
				OnPropertyChanged(value, nameof(TaskTagCompletionTagId));
			}
		}

		/// <summary>
		/// Validation on this id and on SpawnedTaskTagId checks only that a value is present.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Task Tag ID", Description = "", Hint = "The unique number of the Task Tag that when completed auto-generates a subsequent Task.", ParentTable = "")]
		[DisplayName("Task Tag ID")]
		[Required(ErrorMessage = "Task Tag ID is required")]
		public virtual int? TaskTagId
		{
			get { return _taskTagId; }
			set
			{
				if (value == _taskTagId) return;
				_taskTagId = value;
				OnPropertyChanged(value, nameof(TaskTagId));
			}
		}

		/// <summary>
		/// Shares the display name "Tag" with TaskTagName, so a form that shows both uses the same
		/// label for the tag text and for this id.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tag", Description = "", Hint = "The Task that gets auto-generated upon completion of another Task.", ParentTable = "")]
		[DisplayName("Tag")]
		[Required(ErrorMessage = "Tag is required")]
		public virtual int? SpawnedTaskTagId
		{
			get { return _spawnedTaskTagId; }
			set
			{
				if (value == _spawnedTaskTagId) return;
				_spawnedTaskTagId = value;
				OnPropertyChanged(value, nameof(SpawnedTaskTagId));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Required", Description = "", Hint = "Indicates if the auto-generated Task must be created or if it is optional.", ParentTable = "")]
		[DisplayName("Required")]
		[Required(ErrorMessage = "Required is required")]
		public virtual bool? Required
		{
			get { return _required; }
			set
			{
				if (value == _required) return;
				_required = value;
				OnPropertyChanged(value, nameof(Required));
			}
		}

		/// <summary>
		/// MaxLengthAttribute fails when the text exceeds 60 characters, for example on a
		/// 61-character name. A null value passes, so an unset user is valid.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get { return _createUser; }
			set
			{
				if (value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value, nameof(CreateUser));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get { return _createDate; }
			set
			{
				// DateTime equality compares ticks only, so re-assigning the same instant with a
				// different Kind raises nothing.
				if (value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value, nameof(CreateDate));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get { return _updateUser; }
			set
			{
				if (value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value, nameof(UpdateUser));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get { return _updateDate; }
			set
			{
				if (value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value, nameof(UpdateDate));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get { return _deleteUser; }
			set
			{
				if (value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value, nameof(DeleteUser));
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get { return _deleteDate; }
			set
			{
				if (value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value, nameof(DeleteDate));
			}
		}

		/// <summary>
		/// RowVersion is kept as a string and compared by value, so only a changed token text
		/// raises the notification.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get { return _rowVersion; }
			set
			{
				if (value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value, nameof(RowVersion));
			}
		}
		// This is the internal unique number representation
		public override int? UniqueNumber
		{
			// Reading returns TaskTagCompletionTagId and writing goes through that setter, so the
			// notice is raised under the name TaskTagCompletionTagId rather than UniqueNumber. For
			// example, setting UniqueNumber to 5 on a record that already holds 5 raises nothing.
			get { return TaskTagCompletionTagId; }
			set { TaskTagCompletionTagId = value; }
		}

		// This is a static representation of a Friendly or badge name that pertains to this records instance
		public static string FriendlyName => "Task Tag Completion Tag";

		// This is a static representation of the EntityName pertains to this records instance
		public static string EntityName => "TaskTagCompletionTag";
		#endregion

	}
}
