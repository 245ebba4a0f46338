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
	/// Represents task_dravivelUser table in the OxType database.
	/// </summary>		
	public class TaskDravivelUserModelBase : EntityModelBase<TaskDravivelUserBLL>
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		protected TaskDravivelUserModelBase()
		{
		}


		/// <summary>
		/// Initialize a new TaskDravivelUserModelBase instance using an already initialized TaskDravivelUserBLL instance.
		/// </summary>
		/// <param name="bllObj">An already initialized TaskDravivelUserBLL instance with which to initialize new TaskDravivelUserModelBase instance.</param>
		protected TaskDravivelUserModelBase(TaskDravivelUserBLL bllObj) : base(bllObj)
		{
			// The field is kept as the concrete type so each getter can read typed members without
			// a cast. It is readonly, so a model stays tied to the one business object it was
			// built from. With the parameterless constructor it stays null, and every property
			// then returns only what was assigned to it.
			this.bllObj = bllObj;
		}

		#region public properties

		private int? _taskdraviveluserid;
		/// <summary>
		/// Gets or sets the "TaskDravivelUserId" property of the Task Dravivel User.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "TaskDravivelUserId" property.
		/// </value>
		/// <remarks>
		/// The Task Dravivel User Id.
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Task Dravivel User ID", Hint = "The Task Dravivel User unique number.", Scale = 0, Required = false)]
		public virtual int? TaskDravivelUserId
		{
			get
			{
				// The value is read from the business object only the first time, and only when no
				// value has been set. Later reads return the cached field, so later changes to the
				// business object are not seen by this model.
				if (bllObj != null && !inittaskdraviveluserid)
				{
					// The flag is raised before the copy, so the business object is read at most
					// once per property, even when it returns null.
					inittaskdraviveluserid = true;
					_taskdraviveluserid = bllObj.TaskDravivelUserId;
				}
				return _taskdraviveluserid;
			}
			// Assigning marks the property as loaded. A later read then keeps the assigned value,
			// even null, and does not fall back to the business object.
			set
			{
				// The field is written before the flag. Either order gives the same result,
				// because the getter only checks the flag.
				_taskdraviveluserid = value;
				inittaskdraviveluserid = true;
			}
		}



		private int? _taskid;
		/// <summary>
		/// Gets or sets the "TaskId" property of the Task Dravivel User.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "TaskId" property.
		/// </value>
		/// <remarks>
		/// A Task Id (Foreign Key)
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "Task ID", Hint = "The Task Dravivel User unique number.", Scale = 0, Required = true)]
		public virtual int? TaskId
		{
			get
			{
				// This follows the same once-only load as TaskDravivelUserId. A set made before
				// the first read wins over the stored value.
				if (bllObj != null && !inittaskid)
				{
					inittaskid = true;
					_taskid = bllObj.TaskId;
				}
				return _taskid;
			}
			set
			{
				_taskid = value;
				inittaskid = true;
			}
		}



		private int? _draviveluserid;
		/// <summary>
		/// Gets or sets the "DravivelUserId" property of the Task Dravivel User.
		/// </summary>
		/// <value>
		/// An <see cref="Int32"/> value that represents the "DravivelUserId" property.
		/// </value>
		/// <remarks>
		/// Aa Dravivel User Id. (Foreign Key)
		/// </remarks>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Number, Label = "User ID", Hint = "The Dravivel User assigned to the Task.", Scale = 0, Required = true)]
		public virtual int? DravivelUserId
		{
			get
			{
				// This follows the same once-only load. A null assigned here stays null and does
				// not bring back the stored user id.
				if (bllObj != null && !initdraviveluserid)
				{
					initdraviveluserid = true;
					_draviveluserid = bllObj.DravivelUserId;
				}
				return _draviveluserid;
			}
			set
			{
				_draviveluserid = value;
				initdraviveluserid = true;
			}
		}



		private string _createuser;
		/// <summary>
		/// Gets or sets the "CreateUser" property of the Task Dravivel User.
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
				// The audit fields load the same way. Reading one does not load any other
				// property, because each property keeps its own flag.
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
		/// Gets or sets the "CreateDate" property of the Task Dravivel User.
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
		/// Gets or sets the "UpdateUser" property of the Task Dravivel User.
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
		/// Gets or sets the "UpdateDate" property of the Task Dravivel User.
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
				// The update audit value is read once like the others. If the business object
				// changes later, this model keeps the first value it read.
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
		/// Gets or sets the "DeleteUser" property of the Task Dravivel User.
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
		/// Gets or sets the "DeleteDate" property of the Task Dravivel User.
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
				// The delete audit value is read once, and only when it has not been set on the
				// model.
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
		/// Some references (like FKs) use UniqueNumber as a proper uniquely identifying column of an entity. In this example, TaskDravivelUserId would be the UniqueNumber.
		/// </summary>
		public override int? UniqueNumber
		{
			// This property has no setter of its own; it reads through TaskDravivelUserId. The
			// first read of either one can pull the id from the business object, and a value set
			// on TaskDravivelUserId shows up here too.
			get
			{
				// When no business object exists and no id has been set, this returns null.
				return TaskDravivelUserId;
			}
		}


		/// <summary>
		/// Stores the original BLL object this model is based on.
		/// </summary>
		protected readonly TaskDravivelUserBLL bllObj;
		/// <summary>
		/// Indicates whether the "TaskDravivelUserId" property has been initialized or not.
		/// When set to false, the getter of the "TaskDravivelUserId" property will get the value from bllObj and return it.
		/// </summary>
		private bool inittaskdraviveluserid;
		/// <summary>
		/// Indicates whether the "TaskId" property has been initialized or not.
		/// When set to false, the getter of the "TaskId" property will get the value from bllObj and return it.
		/// </summary>
		private bool inittaskid;
		/// <summary>
		/// Indicates whether the "DravivelUserId" property has been initialized or not.
		/// When set to false, the getter of the "DravivelUserId" property will get the value from bllObj and return it.
		/// </summary>
		private bool initdraviveluserid;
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
