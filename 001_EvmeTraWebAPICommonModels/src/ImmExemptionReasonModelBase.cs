/*
 * Models an ImmExemptionReasonBLL record, exposing its id, name, active flag and audit users and
 * dates as properties. Every property reads its value from bllObj once, on first access, and keeps
 * it in a private field guarded by a bool flag. Setters write only that field and raise the flag,
 * so an assigned value wins over the BLL value from then on and the BLL object itself is left
 * unchanged. The parameterless constructor leaves bllObj null, and then each getter simply returns
 * its field. UniqueNumber exposes the id property.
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
	public class ImmExemptionReasonModelBase : EntityModelBase<ImmExemptionReasonBLL>
	{
		/// <summary>
		/// Cached values, valid as the property result once the matching init flag is true; before
		/// that they hold defaults unless bllObj is null.
		/// </summary>
		private System.Nullable<Int32> _immexemptionreasonid;
		private System.String _name;
		private System.Nullable<Boolean> _active;
		private System.String _createuser;
		private System.Nullable<System.DateTime> _createdate;
		private System.String _updateuser;
		private System.Nullable<System.DateTime> _updatedate;
		private System.String _deleteuser;
		private System.Nullable<System.DateTime> _deletedate;

		/// <summary>
		/// The wrapped lookup record; every getter checks it for null, so a model without one never
		/// reads from a BLL object.
		/// </summary>
		protected readonly ImmExemptionReasonBLL bllObj;

		/// <summary>
		/// This constructor must not be used in any code.  It is only present for the JsonConvert class to use.
		/// </summary>
		protected ImmExemptionReasonModelBase() { }

		/// <summary>
		/// A local copy of the reference lets the getters use the ImmExemptionReasonBLL members
		/// without going through the base type.
		/// </summary>
		protected ImmExemptionReasonModelBase(ImmExemptionReasonBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}

		[PropertyDescription(MaxLength = 9,
		LogicalFieldType = SO.LogicalFieldType.Integer,
		Label = "Imm Exemption Reason ID",
		Hint = "The unique number of the Imm Exemption Reason record.",
		Required = false,
		Scale = 0)]
		public virtual System.Nullable<Int32> ImmExemptionReasonId
		{
			get
			{
				if ((bllObj != null) && !initimmexemptionreasonid)
				{
					initimmexemptionreasonid = true;
					_immexemptionreasonid = bllObj.ImmExemptionReasonId;
				}
				return _immexemptionreasonid;
			}
			set { _immexemptionreasonid = value; initimmexemptionreasonid = true; }
		}
		/// <summary>
		/// Name is limited to 50 in the metadata, shorter than the 60 used for the audit user
		/// fields.
		/// </summary>
		[PropertyDescription(MaxLength = 50,
		LogicalFieldType = SO.LogicalFieldType.TextBox,
		Label = "Name",
		Hint = "The reason that a Patient is exempt from being immunized.",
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
		Hint = " Indicates if the Immunization Exemption Reason is active.",
		Required = true,
		Scale = 0)]
		public virtual System.Nullable<Boolean> Active
		{
			get
			{
				// Example: with a BLL whose Active is false, the first read caches false; setting
				// Active to true later makes every subsequent read return true without touching
				// bllObj.
				if ((bllObj != null) && !initactive)
				{
					initactive = true;
					_active = bllObj.Active;
				}
				return _active;
			}
			// Raising the flag here stops any later copy, so assigning before the first read means
			// the BLL value is never fetched.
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
		/// <summary>
		/// Audit dates carry MaxLength 0 in the metadata while the audit user names carry 60.
		/// </summary>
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
		/// Resolves through ImmExemptionReasonId, so it reflects an assigned id when there is one,
		/// otherwise the BLL id, which is copied on first use.
		/// </summary>
		public override Int32? UniqueNumber
		{
			get { return ImmExemptionReasonId; }
		}

		/// <summary>
		/// Each flag starts false and becomes true on the first read with bllObj present or on the
		/// first assignment; nothing in the class clears them.
		/// </summary>
		bool initimmexemptionreasonid;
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
