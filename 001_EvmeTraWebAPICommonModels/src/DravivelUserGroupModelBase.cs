/*
 * Exposes a user group business object as a model of ten nullable properties: the group's
 * identifier, owner, name and shared flag, plus the create, update and delete audit fields. Each
 * property pairs a private field with a private flag. The first get against a non-null bllObj
 * copies the business value and raises the flag, and any set stores the value and raises the flag.
 * Once the flag is raised, the getter never consults bllObj again for that property. UniqueNumber
 * returns the group identifier through its property, which triggers that copy when needed.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL;

using SelveMex.Common.BLL.User;


namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Wraps a DravivelUserGroupBLL. Fields are copied from the business object on first get and
	/// cached, and any set replaces the cached value without touching the business object.
	/// </summary>
	public class DravivelUserGroupModelBase : EntityModelBase<DravivelUserGroupBLL>
	{
		#region Private Fields

		/// <summary>
		/// A null in one of these fields can mean the property is not yet loaded, was set to null,
		/// or was null in the business object. The matching flag separates only loaded-or-set from
		/// not-yet-touched.
		/// </summary>
		private int? _dravivelusergroupid;
		private int? _ownerdraviveluserid;
		private string _name;
		private bool? _shared;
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
		protected readonly DravivelUserGroupBLL bllObj;

		#endregion // Protected Fields

		#region Empty Constructor

		/// <summary>
		/// Initializes an object of type <see cref="DravivelUserGroupModelBase"/> as an 'empty' or 'default' object.
		/// </summary>
		protected DravivelUserGroupModelBase()
		{
		}

		#endregion // Empty Constructor

		#region Constructor Taking Editable BLL

		/// <summary>
		/// Initializes an object of type <see cref="DravivelUserGroupModelBase"/> as a wrapper to the specified <see cref="DravivelUserGroupBLL"/> business object.
		/// </summary>
		/// <param name="bllObj">The business object that should be contained in the new model object.</param>
		protected DravivelUserGroupModelBase(DravivelUserGroupBLL	bllObj)
			: base(bllObj)
		{
			// Stored in this class's own readonly field, typed as DravivelUserGroupBLL, so the
			// getters can reach its members directly.
			this.bllObj = bllObj;
		}
		#endregion // Constructor Taking Editable BLL

		#region Public Properties - (Warning: Any changes to this region will result in your code being regenerated!)

		#region Persistent Property: DravivelUserGroupId

		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Dravivel User Group ID", Hint = "Unique identifier.", Required = false, Scale = 0)]
		public virtual int? DravivelUserGroupId
		{
			get
			{
				// Reading is skipped entirely when bllObj is null, which is the case after the
				// parameterless constructor. The flag then stays false and the field's null is
				// returned.
				if (bllObj != null)
				{
					if (initdravivelusergroupid == false)
					{
						initdravivelusergroupid = true;
						_dravivelusergroupid = bllObj.DravivelUserGroupId;
					}
				}
				return _dravivelusergroupid;
			}
			set
			{
				_dravivelusergroupid = value;
				initdravivelusergroupid = true;
			}
		}

		private bool initdravivelusergroupid = false;

		#endregion //Persistent Property: DravivelUserGroupId

		#region Persistent Property: OwnerDravivelUserId

		/// <summary>
		/// Owner is marked required in the attribute, but a null owner set here is stored and
		/// returned without complaint. The getter copies whatever id bllObj holds on first access.
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.Default, Label = "Owner", Hint = "The ID of the User who owns the Group.", Required = true, Scale = 0)]
		public virtual int? OwnerDravivelUserId
		{
			get
			{
				if (bllObj != null)
				{
					if (initownerdraviveluserid == false)
					{
						initownerdraviveluserid = true;
						_ownerdraviveluserid = bllObj.OwnerDravivelUserId;
					}
				}
				return _ownerdraviveluserid;
			}
			// Example: a group wrapped with owner 12 and then set to 15 returns 15 on every later
			// get, while bllObj still holds 12.
			set
			{
				_ownerdraviveluserid = value;
				initownerdraviveluserid = true;
			}
		}

		private bool initownerdraviveluserid = false;

		#endregion //Persistent Property: OwnerDravivelUserId

		#region Persistent Property: Name

		[PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.Default, Label = "Name", Hint = "The name of the User Group.", Required = true, Scale = 0)]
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
			// Name is marked required with a maximum length of 100 in the attribute. The setter
			// enforces neither, so it stores null or longer text as given.
			set
			{
				_name = value;
				initname = true;
			}
		}

		private bool initname = false;

		#endregion //Persistent Property: Name

		#region Persistent Property: Shared

		/// <summary>
		/// Example: with bllObj.Shared true and no set, the first get copies true; a later set to
		/// null makes the property return null, not the business value.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.Default, Label = "Shared", Hint = "If true, this is a shared group that can be used by all users.", Required = true, Scale = 0)]
		public virtual bool? Shared
		{
			get
			{
				if (bllObj != null)
				{
					if (initshared == false)
					{
						initshared = true;
						_shared = bllObj.Shared;
					}
				}
				return _shared;
			}
			set
			{
				_shared = value;
				initshared = true;
			}
		}

		private bool initshared = false;

		#endregion //Persistent Property: Shared

		#region Persistent Property: CreateUser

		/// <summary>
		/// The audit properties behave exactly like the others: they are copied once from bllObj
		/// and then replaced only by assignment.
		/// </summary>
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

		/// <summary>
		/// Each flag belongs to one property, so loading CreateUser does not load CreateDate, and
		/// the two can reflect bllObj at different moments.
		/// </summary>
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

		/// <summary>
		/// DeleteDate reads from bllObj only if nothing has been assigned first; a set before the
		/// first get means this model never sees the business value.
		/// </summary>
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
		/// Returns the DravivelUserGroupId property as the unique number of the data entity.
		/// </summary>
		public override int? UniqueNumber
		{
			get
			{
				// Calls the property, not the field. A model whose identifier was never read still
				// reports the business object's id, and one whose identifier was assigned reports
				// the assigned id.
				return DravivelUserGroupId;
			}
		}

		#endregion // UniqueNumber
	}
}
