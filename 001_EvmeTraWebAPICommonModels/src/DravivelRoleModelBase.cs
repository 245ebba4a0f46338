/*
 * Presents a role business object as a model with nine nullable properties, each backed by a
 * private field and a private flag. A getter copies its value from the wrapped object the first
 * time it runs, raises the flag, and from then on returns the cached copy. A setter writes only
 * the field and raises the flag, so the wrapped object is never read for that property afterwards.
 * When the parameterless constructor is used the wrapped object is null, nothing is copied, and
 * each getter returns whatever was set, or null. UniqueNumber reads the identifier through its
 * property, so it follows the same caching.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL;

using SelveMex.Common.BLL.Role;


namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Wraps a DravivelRoleBLL using the same scheme: each field is read from the business object
	/// once, on first get, and any set overrides it locally from then on.
	/// </summary>
	public class DravivelRoleModelBase : EntityModelBase<DravivelRoleBLL>
	{
		#region Private Fields

		/// <summary>
		/// Each backing field holds the cached or assigned value and stays at its default of null
		/// until its getter copies from bllObj or its setter runs.
		/// </summary>
		private int? _dravivelroleid;
		private string _name;
		private bool? _active;
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;

		#endregion // Private Fields

		#region Protected Fields

		/// <summary>
		/// The underlying business object that the 'model' object is wrapping.
		/// </summary>
		protected readonly DravivelRoleBLL bllObj;

		#endregion // Protected Fields

		#region Empty Constructor

		/// <summary>
		/// Initializes an object of type <see cref="DravivelRoleModelBase"/> as an 'empty' or 'default' object.
		/// </summary>
		protected DravivelRoleModelBase()
		{
		}

		#endregion // Empty Constructor

		#region Constructor Taking Editable BLL

		/// <summary>
		/// Initializes an object of type <see cref="DravivelRoleModelBase"/> as a wrapper to the specified <see cref="DravivelRoleBLL"/> business object.
		/// </summary>
		/// <param name="bllObj">The business object that should be contained in the new model object.</param>
		protected DravivelRoleModelBase(DravivelRoleBLL	bllObj)
			: base(bllObj)
		{
			// Kept in this class's own field so the getters can read the concrete type's members.
			// Because it is readonly, the model stays bound to this one object for its lifetime,
			// and a null argument leaves every getter returning only what has been set.
			this.bllObj = bllObj;
		}
		#endregion // Constructor Taking Editable BLL

		#region Public Properties - (Warning: Any changes to this region will result in your code being regenerated!)

		#region Persistent Property: DravivelRoleId

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Dravivel Role ID", Hint = "The DraviVel Role ID.", Required = false, Scale = 0)]
		public virtual int? DravivelRoleId
		{
			// Example: with bllObj.DravivelRoleId at 7, the first get copies 7 and raises the
			// flag; if the business object later reports 8, this getter still returns 7 because
			// the flag blocks a second read.
			get
			{
				if (bllObj != null)
				{
					if (initdravivelroleid == false)
					{
						// The flag is raised before the read, so if reading bllObj throws, later
						// gets skip the read and return the field's current value.
						initdravivelroleid = true;
						_dravivelroleid = bllObj.DravivelRoleId;
					}
				}
				return _dravivelroleid;
			}
			set
			{
				// Assigning here changes only the local copy; bllObj keeps its own value, and
				// raising the flag stops a later get from overwriting the assignment.
				_dravivelroleid = value;
				initdravivelroleid = true;
			}
		}

		/// <summary>
		/// Stays false until the first get against a non-null bllObj or the first set; every
		/// property here has its own such flag and field pair.
		/// </summary>
		private bool initdravivelroleid = false;

		#endregion //Persistent Property: DravivelRoleId

		#region Persistent Property: Name

		/// <summary>
		/// The attribute records a maximum length of 40 and marks the field required, but neither
		/// the getter nor the setter checks either; a longer or null name passes through unchanged.
		/// </summary>
		[PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.Default, Label = "Name", Hint = "The DraviVel Role Name.", Required = true, Scale = 0)]
		public virtual string Name
		{
			get
			{
				if (bllObj != null)
				{
					if (initname == false)
					{
						initname = true;
						_name = bllObj.Name;
					}
				}
				return _name;
			}
			set
			{
				_name = value;
				initname = true;
			}
		}

		private bool initname = false;

		#endregion //Persistent Property: Name

		#region Persistent Property: Active

		/// <summary>
		/// bool? lets the model hold no value, which is what a get returns when there is no
		/// business object and nothing has been set.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Default, Label = "Active", Hint = "Indicates if the Role is Active.", Required = true, Scale = 0)]
		public virtual bool? Active
		{
			get
			{
				if (bllObj != null)
				{
					if (initactive == false)
					{
						initactive = true;
						_active = bllObj.Active;
					}
				}
				return _active;
			}
			set
			{
				_active = value;
				initactive = true;
			}
		}

		private bool initactive = false;

		#endregion //Persistent Property: Active

		#region Persistent Property: CreateUser

		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null)
				{
					if (initcreateuser == false)
					{
						initcreateuser = true;
						_createuser = bllObj.CreateUser;
					}
				}
				return _createuser;
			}
			set
			{
				_createuser = value;
				initcreateuser = true;
			}
		}

		private bool initcreateuser = false;

		#endregion //Persistent Property: CreateUser

		#region Persistent Property: CreateDate

		/// <summary>
		/// The date properties follow the same copy-once rule, so a date read before bllObj changes
		/// keeps its earlier value in this model.
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null)
				{
					if (initcreatedate == false)
					{
						initcreatedate = true;
						_createdate = bllObj.CreateDate;
					}
				}
				return _createdate;
			}
			set
			{
				_createdate = value;
				initcreatedate = true;
			}
		}

		private bool initcreatedate = false;

		#endregion //Persistent Property: CreateDate

		#region Persistent Property: UpdateUser

		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null)
				{
					if (initupdateuser == false)
					{
						initupdateuser = true;
						_updateuser = bllObj.UpdateUser;
					}
				}
				return _updateuser;
			}
			set
			{
				_updateuser = value;
				initupdateuser = true;
			}
		}

		private bool initupdateuser = false;

		#endregion //Persistent Property: UpdateUser

		#region Persistent Property: UpdateDate

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null)
				{
					if (initupdatedate == false)
					{
						initupdatedate = true;
						_updatedate = bllObj.UpdateDate;
					}
				}
				return _updatedate;
			}
			set
			{
				_updatedate = value;
				initupdatedate = true;
			}
		}

		private bool initupdatedate = false;

		#endregion //Persistent Property: UpdateDate

		#region Persistent Property: DeleteUser

		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.Default, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null)
				{
					if (initdeleteuser == false)
					{
						initdeleteuser = true;
						_deleteuser = bllObj.DeleteUser;
					}
				}
				return _deleteuser;
			}
			set
			{
				_deleteuser = value;
				initdeleteuser = true;
			}
		}

		private bool initdeleteuser = false;

		#endregion //Persistent Property: DeleteUser

		#region Persistent Property: DeleteDate

		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.Default, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if (bllObj != null)
				{
					if (initdeletedate == false)
					{
						initdeletedate = true;
						_deletedate = bllObj.DeleteDate;
					}
				}
				return _deletedate;
			}
			set
			{
				_deletedate = value;
				initdeletedate = true;
			}
		}

		private bool initdeletedate = false;

		#endregion //Persistent Property: DeleteDate
		#endregion // Public Properties

		#region Unique Number

		/// <summary>
		/// Returns the DravivelRoleId property as the unique number of the data entity.
		/// </summary>
		public override int? UniqueNumber
		{
			// Goes through the virtual DravivelRoleId property rather than the field, so the first
			// read loads the identifier from bllObj and an override in a derived class is
			// honoured.
			get
			{
				return DravivelRoleId;
			}
		}

		#endregion // UniqueNumber
	}
}
