/*
 * Turns an ImmunizationManufacturerBLL record into a model with properties for its id, name, code,
 * active state and audit users and dates. Each property gets its value lazily: the first read
 * copies it from bllObj into a private field and raises a bool flag, and later reads return that
 * field. Setters store into the same field and raise the flag, so assigned values take precedence
 * and are not pushed back to the BLL object. A model made with the parameterless constructor has
 * no bllObj, so its values come only from assignment. UniqueNumber returns the manufacturer id
 * through its property.
 */
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SO = SelveMex.Common.Shared.Enums;
using System;
using System.Diagnostics.CodeAnalysis;
using Newtonsoft.Json;

namespace EvmeTra.WebAPI.Common.Models
{
	public class ImmunizationManufacturerModelBase : EntityModelBase<ImmunizationManufacturerBLL>
	{
		/// <summary>
		/// Private store for each property, returned directly once the matching flag is set; before
		/// that the getter may replace it with the BLL value.
		/// </summary>
		private System.Nullable<Int32> _immunizationmanufacturerid;
		private System.String _name;
		private System.String _code;
		private System.Nullable<Boolean> _active;
		private System.String _createuser;
		private System.Nullable<System.DateTime> _createdate;
		private System.String _updateuser;
		private System.Nullable<System.DateTime> _updatedate;
		private System.String _deleteuser;
		private System.Nullable<System.DateTime> _deletedate;

		/// <summary>
		/// Wrapped manufacturer record read by the getters; it is null after the parameterless
		/// constructor, and the getters then skip the copy.
		/// </summary>
		protected readonly ImmunizationManufacturerBLL bllObj;

		/// <summary>
		/// This constructor must not be used in any code.  It is only present for the JsonConvert class to use.
		/// </summary>
		protected ImmunizationManufacturerModelBase() { }

		/// <summary>
		/// Holds the reference here too so the getters can read typed ImmunizationManufacturerBLL
		/// members.
		/// </summary>
		protected ImmunizationManufacturerModelBase(ImmunizationManufacturerBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		[PropertyDescription(MaxLength = 9,
		LogicalFieldType = SO.LogicalFieldType.Integer,
		Label = "Immunization Manufacturer ID",
		Hint = "The unique number of the Immunization Manufacturer record.",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<Int32> ImmunizationManufacturerId
		{
			get
			{
				if ((bllObj != null) && !initimmunizationmanufacturerid)
				{
					initimmunizationmanufacturerid = true;
					_immunizationmanufacturerid = bllObj.ImmunizationManufacturerId;
				}
				return _immunizationmanufacturerid;
			}
			set { _immunizationmanufacturerid = value; initimmunizationmanufacturerid = true; }
		}
		/// <summary>
		/// Name is capped at 40 in the metadata, shorter than the 60 on the audit user fields.
		/// </summary>
		[PropertyDescription(MaxLength = 40,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Name",
		Hint = "The Name of the Immunization Manufacturer record.",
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
		/// <summary>
		/// Code carries a 20-character limit and is marked required; the accessors themselves
		/// accept any string, including null.
		/// </summary>
		[PropertyDescription(MaxLength = 20,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Code",
		Hint = "The Code of the Immunization Manufacturer record.",
		Required = true,
		Scale = 0)]
		public virtual System.String Code
		{
			get
			{
				// Example: over a BLL with Code "A1", the first read stores "A1" and sets
				// initcode; a BLL change to the code afterwards is not seen, because this branch
				// no longer runs.
				if ((bllObj != null) && !initcode)
				{
					initcode = true;
					_code = bllObj.Code;
				}
				return _code;
			}
			// Assignment before any read means the BLL code is never copied; an assigned null is
			// also kept as the result.
			set { _code = value; initcode = true; }
		}
		[PropertyDescription(MaxLength = 1,
		LogicalFieldType = SO.LogicalFieldType.CheckBox,
		Label = "Active",
		Hint = "Indicates if the Immunization Manufacturer is Active.",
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
		/// <summary>
		/// The audit user and date properties follow the same first-read copy; their Required is
		/// false and their hints are empty.
		/// </summary>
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
		/// Uses the ImmunizationManufacturerId getter, so it returns an assigned id if set,
		/// otherwise the BLL id copied on first access.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get { return ImmunizationManufacturerId; }
		}

		/// <summary>
		/// One flag per property, all false at construction, so each property copies from bllObj on
		/// its first read; no member resets them.
		/// </summary>
		bool initimmunizationmanufacturerid;
		bool initname;
		bool initcode;
		bool initactive;
		bool initcreateuser;
		bool initcreatedate;
		bool initupdateuser;
		bool initupdatedate;
		bool initdeleteuser;
		bool initdeletedate;

	}
}
