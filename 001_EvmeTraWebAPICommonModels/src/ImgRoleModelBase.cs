/*
 * Wraps an ImgRoleBLL object as a model whose properties each copy their value from that object
 * the first time they are read, then keep it. Each property pairs a private backing field with a
 * bool flag declared at the bottom of the class. The getter fills the field from bllObj only while
 * the flag is false, and the setter stores the value and sets the flag, so a value set before the
 * first read is never replaced by the BLL value. A model built with the parameterless constructor
 * has no bllObj, so its properties return only what was assigned to them. UniqueNumber reports the
 * record id through the same lazy path.
 */
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SO = SelveMex.Common.Shared.Enums;
using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
	public class ImgRoleModelBase : EntityModelBase<ImgRoleBLL>
	{
		/// <summary>
		/// Backing fields hold each property's value once it has been copied from bllObj or
		/// assigned; they are only meaningful while the matching init flag is true or bllObj is
		/// null.
		/// </summary>
		private System.Nullable<Int32> _imgroleid;
		private System.String _name;
		private System.Nullable<Boolean> _active;
		private System.String _createuser;
		private System.Nullable<System.DateTime> _createdate;
		private System.String _updateuser;
		private System.Nullable<System.DateTime> _updatedate;
		private System.String _deleteuser;
		private System.Nullable<System.DateTime> _deletedate;

		/// <summary>
		/// Source of the lazily copied values; it stays null after the parameterless constructor,
		/// which is why every getter tests it before reading.
		/// </summary>
		protected readonly ImgRoleBLL bllObj;

		/// <summary>
		/// This constructor must not be used in any code.  It is only present for the JsonConvert class to use.
		/// </summary>
		protected ImgRoleModelBase() { }

		/// <summary>
		/// Keeps its own typed reference besides handing the object to the base, so the getters can
		/// read the ImgRoleBLL members directly.
		/// </summary>
		protected ImgRoleModelBase(ImgRoleBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		[PropertyDescription(MaxLength = 9,
		LogicalFieldType = SO.LogicalFieldType.Integer,
		Label = "Image Role Id",
		Hint = "Image Role unique number.",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<Int32> ImgRoleId
		{
			get
			{
				// Example: a fresh model over a BLL whose ImgRoleId is 5 returns 5 here and sets
				// the flag; if the BLL id later becomes 7, this getter still returns 5 because the
				// flag now blocks the copy.
				if ((bllObj != null) && !initimgroleid)
				{
					initimgroleid = true;
					_imgroleid = bllObj.ImgRoleId;
				}
				return _imgroleid;
			}
			// Setting the flag means a later read keeps the assigned value, even an assigned null,
			// instead of taking the BLL value; the value is not written back to bllObj.
			set { _imgroleid = value; initimgroleid = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Name",
		Hint = "Image Role Name",
		Required = true,
		Scale = 0)]
		public virtual System.String Name
		{
			get
			{
				if ((bllObj != null) && !initname)
				{
					initname = true;
					_name = bllObj.Name;
				}
				return _name;
			}
			set { _name = value; initname = true; }
		}
		[PropertyDescription(MaxLength = 1,
		LogicalFieldType = SO.LogicalFieldType.CheckBox,
		Label = "Active",
		Hint = "Indicates if the Image Role is active.",
		Required = true,
		Scale = 0)]
		public virtual System.Nullable<Boolean> Active
		{
			get
			{
				if ((bllObj != null) && !initactive)
				{
					initactive = true;
					_active = bllObj.Active;
				}
				return _active;
			}
			set { _active = value; initactive = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Create User",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.String CreateUser
		{
			get
			{
				if ((bllObj != null) && !initcreateuser)
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set { _createuser = value; initcreateuser = true; }
		}
		[PropertyDescription(MaxLength = 0,
		LogicalFieldType = SO.LogicalFieldType.DateTime,
		Label = "Create Date",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<System.DateTime> CreateDate
		{
			get
			{
				if ((bllObj != null) && !initcreatedate)
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set { _createdate = value; initcreatedate = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Update User",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.String UpdateUser
		{
			get
			{
				if ((bllObj != null) && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set { _updateuser = value; initupdateuser = true; }
		}
		[PropertyDescription(MaxLength = 0,
		LogicalFieldType = SO.LogicalFieldType.DateTime,
		Label = "Update Date",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<System.DateTime> UpdateDate
		{
			get
			{
				if ((bllObj != null) && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set { _updatedate = value; initupdatedate = true; }
		}
		[PropertyDescription(MaxLength = 60,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Delete User",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.String DeleteUser
		{
			get
			{
				if ((bllObj != null) && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set { _deleteuser = value; initdeleteuser = true; }
		}
		[PropertyDescription(MaxLength = 0,
		LogicalFieldType = SO.LogicalFieldType.DateTime,
		Label = "Delete Date",
		Hint = "",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<System.DateTime> DeleteDate
		{
			get
			{
				if ((bllObj != null) && !initdeletedate)
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set { _deletedate = value; initdeletedate = true; }
		}

		/// <summary>
		/// Reads through ImgRoleId rather than the field, so asking for it can trigger the
		/// first-read copy from bllObj.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get { return ImgRoleId; }
		}

		/// <summary>
		/// One flag per property marks its backing field as settled; all start false, so the first
		/// read of each property copies from bllObj.
		/// </summary>
		bool initimgroleid;
		bool initname;
		bool initactive;
		bool initcreateuser;
		bool initcreatedate;
		bool initupdateuser;
		bool initupdatedate;
		bool initdeleteuser;
		bool initdeletedate;

	}
}
