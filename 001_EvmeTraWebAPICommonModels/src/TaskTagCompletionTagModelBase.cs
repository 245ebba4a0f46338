using System;
using System.Data.SqlClient;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Task;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Represents taskTaga table in the OxType database.
	/// </summary>		
	public class TaskTagCompletionTagModelBase : EntityModelBase<TaskTagCompletionTagBLL>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected TaskTagCompletionTagModelBase()
		{
		}


		/// <summary>
		/// Initialize a new TaskTagCompletionTagModelBase instance using an already initialized TaskTagCompletionTagBLL instance.
		/// </summary>
		/// <param name="bllObj">An already initialized TaskTagCompletionTagBLL instance with which to initialize new TaskTagCompletionTagModelBase instance.</param>
		protected TaskTagCompletionTagModelBase(TaskTagCompletionTagBLL bllObj) : base(bllObj)
		{
			// The same business object is passed to the base and also kept here as the concrete
			// type that the property getters read from. The parameterless constructor leaves it
			// null, so the model then holds only values assigned to it.
			this.bllObj = bllObj;
		}

		#region public properties

		private int? _tasktagcompletiontagid;
		/// <summary>
		/// Gets or sets the "TaskTagCompletionTagId" property of the Task Tag.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "TaskTagCompletionTagId" property.
		/// </value>
		/// <remarks>
		/// Primary Key
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Task Tag Completion Tag ID", Hint = "The unique number the Task Tag Completion Tag record.", Scale = 0, Required = false)]
		public virtual int? TaskTagCompletionTagId
		{
			get
			{
				// The primary key is copied from the business object on the first read only. After
				// that the cached value, or any value set on the model, is returned.
				if (bllObj != null && !inittasktagcompletiontagid)
				{
					// The flag is set first, so a null id from the business object is cached too
					// and not read again.
					inittasktagcompletiontagid = true;
					_tasktagcompletiontagid = bllObj.TaskTagCompletionTagId;
				}
				return _tasktagcompletiontagid;
			}
			// Setting the key marks it as loaded. UniqueNumber then returns this value rather than
			// the business object's id.
			set
			{
				_tasktagcompletiontagid = value;
				inittasktagcompletiontagid = true;
			}
		}



		private int? _tasktagid;
		/// <summary>
		/// Gets or sets the "TaskTagId" property of the Task Tag.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "TaskTagId" property.
		/// </value>
		/// <remarks>
		/// A Task Tag Id (Foreign Key)
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Task Tag ID", Hint = "The unique number of the Task Tag that when completed auto-generates a subsequent Task.", Scale = 0, Required = true)]
		public virtual int? TaskTagId
		{
			get
			{
				// The source tag id loads the same once-only way as the other properties.
				if (bllObj != null && !inittasktagid)
				{
					inittasktagid = true;
					_tasktagid = bllObj.TaskTagId;
				}
				return _tasktagid;
			}
			set
			{
				_tasktagid = value;
				inittasktagid = true;
			}
		}



		private int? _spawnedtasktagid;
		/// <summary>
		/// Gets or sets the "SpawnedTaskTagId" property of the Task Tag.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "SpawnedTaskTagId" property.
		/// </value>
		/// <remarks>
		/// A Task Tag Id (Foreign Key) for the Tag that will have a subsequent Task generated when this one is completed.
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Tag", Hint = "The Task that gets auto-generated upon completion of another Task.", Scale = 0, Required = true)]
		public virtual int? SpawnedTaskTagId
		{
			get
			{
				// The spawned tag id loads on its own, separate from TaskTagId. Reading one does
				// not load the other.
				if (bllObj != null && !initspawnedtasktagid)
				{
					initspawnedtasktagid = true;
					_spawnedtasktagid = bllObj.SpawnedTaskTagId;
				}
				return _spawnedtasktagid;
			}
			set
			{
				_spawnedtasktagid = value;
				initspawnedtasktagid = true;
			}
		}



		private bool? _required;
		/// <summary>
		/// Gets or sets the "Required" property of the Task Tag.
		/// </summary>
		/// <value>
		/// An <see cref="Boolean"/> value that represents the "Required" property.
		/// </value>
		/// <remarks>
		/// 1 = auto-generated Task is mandatory, 0 = auto-generated Task is optional.
		/// </remarks>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Number, Label = "Required", Hint = "Indicates if the auto-generated Task must be created or if it is optional.", Scale = 0, Required = true)]
		public virtual bool? Required
		{
			get
			{
				// Required is a nullable bool. Null means neither the business object nor a caller
				// has supplied a value; it is not the same as false.
				if (bllObj != null && !initrequired)
				{
					initrequired = true;
					_required = bllObj.Required;
				}
				return _required;
			}
			// Once Required is assigned, even to null, the getter stops reading from the business
			// object.
			set
			{
				_required = value;
				initrequired = true;
			}
		}



		private string _createuser;
		/// <summary>
		/// Gets or sets the "CreateUser" property of the Task Tag.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "CreateUser" property.
		/// </value>
		/// <remarks>
		/// An keeping track of who created the row.
		/// </remarks>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Create User", Hint = "", Scale = 0, Required = false)]
		public virtual string CreateUser
		{
			get
			{
				// Each audit field caches its value separately, so only the fields actually read
				// are copied.
				if (bllObj != null && !initcreateuser)
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set
			{
				_createuser = value;
				initcreateuser = true;
			}
		}



		private DateTime? _createdate;
		/// <summary>
		/// Gets or sets the "CreateDate" property of the Task Tag.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "CreateDate" property.
		/// </value>
		/// <remarks>
		///  Keeping track of when the row was created.
		/// </remarks>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Create Date", Hint = "", Scale = 0, Required = false)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate)
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set
			{
				_createdate = value;
				initcreatedate = true;
			}
		}



		private string _updateuser;
		/// <summary>
		/// Gets or sets the "UpdateUser" property of the Task Tag.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "UpdateUser" property.
		/// </value>
		/// <remarks>
		/// An keeping track of who updated the row.
		/// </remarks>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Update User", Hint = "", Scale = 0, Required = false)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set
			{
				_updateuser = value;
				initupdateuser = true;
			}
		}



		private DateTime? _updatedate;
		/// <summary>
		/// Gets or sets the "UpdateDate" property of the Task Tag.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "UpdateDate" property.
		/// </value>
		/// <remarks>
		///  Keeping track of when the row was updated.
		/// </remarks>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Update Date", Hint = "", Scale = 0, Required = false)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				// The update audit value is taken once. Later changes to the business object are
				// not reflected here.
				if (bllObj != null && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set
			{
				_updatedate = value;
				initupdatedate = true;
			}
		}



		private string _deleteuser;
		/// <summary>
		/// Gets or sets the "DeleteUser" property of the Task Tag.
		/// </summary>
		/// <value>
		/// A <see cref="String"/> value that represents the "DeleteUser" property.
		/// </value>
		/// <remarks>
		/// An keeping track of who deleted the row.
		/// </remarks>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Number, Label = "Delete User", Hint = "", Scale = 0, Required = false)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set
			{
				_deleteuser = value;
				initdeleteuser = true;
			}
		}



		private DateTime? _deletedate;
		/// <summary>
		/// Gets or sets the "DeleteDate" property of the Task Tag.
		/// </summary>
		/// <value>
		/// A <see cref="DateTime"/> value that represents the "DeleteDate" property.
		/// </value>
		/// <remarks>
		///  Keeping track of when the row was deleted.
		/// </remarks>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Number, Label = "Delete Date", Hint = "", Scale = 0, Required = false)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				// The delete audit value follows the same rule: it is read once and an assigned
				// value takes priority.
				if (bllObj != null && !initdeletedate)
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set
			{
				_deletedate = value;
				initdeletedate = true;
			}
		}


		#endregion


		#region protected members

		/// <summary>
		/// Some references (like FKs) use UniqueNumber as a proper uniquely identifying column of an entity. In this example, TaskTagCompletionTagId would be the UniqueNumber.
		/// </summary>
		public override int? UniqueNumber
		{
			// This property has no setter; it reads through TaskTagCompletionTagId and so shares
			// that property's lazy load and any value assigned to it.
			get
			{
				// This returns null when there is neither a business object nor an assigned id.
				return TaskTagCompletionTagId;
			}
		}


		/// <summary>
		/// Stores the original BLL object this model is based on.
		/// </summary>
		protected readonly TaskTagCompletionTagBLL bllObj;
		/// <summary>
		/// Indicates whether the "TaskTagCompletionTagId" property has been initialized or not.
		/// When set to false, the getter of the "TaskTagCompletionTagId" property will get the value from bllObj and return it.
		/// </summary>
		private bool inittasktagcompletiontagid;
		/// <summary>
		/// Indicates whether the "TaskTagId" property has been initialized or not.
		/// When set to false, the getter of the "TaskTagId" property will get the value from bllObj and return it.
		/// </summary>
		private bool inittasktagid;
		/// <summary>
		/// Indicates whether the "SpawnedTaskTagId" property has been initialized or not.
		/// When set to false, the getter of the "SpawnedTaskTagId" property will get the value from bllObj and return it.
		/// </summary>
		private bool initspawnedtasktagid;
		/// <summary>
		/// Indicates whether the "Required" property has been initialized or not.
		/// When set to false, the getter of the "Required" property will get the value from bllObj and return it.
		/// </summary>
		private bool initrequired;
		/// <summary>
		/// Indicates whether the "CreateUser" property has been initialized or not.
		/// When set to false, the getter of the "CreateUser" property will get the value from bllObj and return it.
		/// </summary>
		private bool initcreateuser;
		/// <summary>
		/// Indicates whether the "CreateDate" property has been initialized or not.
		/// When set to false, the getter of the "CreateDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initcreatedate;
		/// <summary>
		/// Indicates whether the "UpdateUser" property has been initialized or not.
		/// When set to false, the getter of the "UpdateUser" property will get the value from bllObj and return it.
		/// </summary>
		private bool initupdateuser;
		/// <summary>
		/// Indicates whether the "UpdateDate" property has been initialized or not.
		/// When set to false, the getter of the "UpdateDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initupdatedate;
		/// <summary>
		/// Indicates whether the "DeleteUser" property has been initialized or not.
		/// When set to false, the getter of the "DeleteUser" property will get the value from bllObj and return it.
		/// </summary>
		private bool initdeleteuser;
		/// <summary>
		/// Indicates whether the "DeleteDate" property has been initialized or not.
		/// When set to false, the getter of the "DeleteDate" property will get the value from bllObj and return it.
		/// </summary>
		private bool initdeletedate;

		#endregion
	}
}
