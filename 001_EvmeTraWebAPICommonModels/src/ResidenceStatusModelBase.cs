/*
 * Turns a ResidenceStatusBLL object into a Web API model that reads each value from it only when
 * first asked. Every property owns a backing field and a private init flag. A getter loads from
 * bllObj when the flag is false and bllObj is non-null, then sets the flag. A setter stores the
 * value and sets the flag, so a value assigned before any read means bllObj is not consulted for
 * that property. UniqueNumber is read-only and returns ResidenceStatusId.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using System.Web.Http.Routing;
using Newtonsoft;
using Newtonsoft.Json.Linq;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

using EvmeTra.WebAPI.Common.Models;

namespace EvmeTra.WebAPI.Common.Models{
	/// <summary>
	/// Base class for ResidenceStatusModel, do not modify this class as it will be overwritten if the code is regenerated.
	/// </summary>
	public class ResidenceStatusModelBase : EntityModelBase<ResidenceStatusBLL>
	{
		#region Attributes
		/// <summary>
		/// Fields begin as null, and each is replaced at most once by a lazy load, or by any number
		/// of sets.
		/// </summary>
		private int? _residencestatusid = null;
		private string _name = null;
		private bool? _active = null;
		private string _createuser = null;
		private DateTime? _createdate = null;
		private string _updateuser = null;
		private DateTime? _updatedate = null;
		private string _deleteuser = null;
		private DateTime? _deletedate = null;
		#endregion Attributes
		
		/// <summary>
		/// Assigned only by the constructor that takes a BLL object; with the other constructor it
		/// stays null for the object's lifetime.
		/// </summary>
		protected readonly ResidenceStatusBLL bllObj;
		
		/// <summary>
		/// With bllObj null, the getters reduce to returning the fields, so this model holds only
		/// what its callers assign.
		/// </summary>
		protected ResidenceStatusModelBase()
		{
		}
		/// <summary>
		/// Passes the BLL object to the base constructor and keeps it here for the lazy getters.
		/// </summary>
		protected ResidenceStatusModelBase(ResidenceStatusBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}
		
		#region Properties
		/// <summary>
		/// Flag for ResidenceStatusId; the flags are independent, so each property loads
		/// separately.
		/// </summary>
		private bool initresidencestatusid = false;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Residence Status ID", Hint = "The Residence Status unique number.", Required = false, Scale = 0)]
		public virtual int? ResidenceStatusId 
		{
			// Example: a set of 9 before any read fixes the value at 9, so
			// bllObj.ResidenceStatusId is never read by this getter; without the set, the first
			// read copies it.
			get 
			{
				if (bllObj != null && !this.initresidencestatusid)
				{
					// Raising the flag together with the copy limits each property to a single
					// read of bllObj.
					this.initresidencestatusid = true;
					this._residencestatusid = bllObj.ResidenceStatusId;
				}
				return this._residencestatusid;
			}
			// The assignment is kept even if it is null, because the flag stops the getter from
			// reloading.
			set
			{
				this._residencestatusid = value;
				this.initresidencestatusid = true;
			}
		}

		private bool initname = false;
		/// <summary>
		/// Name has a 30-character limit and Required = true in its metadata, tighter than the
		/// lengths used for names elsewhere; the setter does not check either.
		/// </summary>
		[PropertyDescription(MaxLength = 30, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Name", Hint = "The Institution defined name of the Residence Status.", Required = true, Scale = 0)]
		public virtual string Name 
		{
			get 
			{
				if (bllObj != null && !this.initname)
				{
					this.initname = true;
					this._name = bllObj.Name;
				}
				return this._name;
			}
			set
			{
				this._name = value;
				this.initname = true;
			}
		}

		private bool initactive = false;
		/// <summary>
		/// Nullable despite the required flag in the metadata; a read before load or set returns
		/// null.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Active", Hint = "Indicates if the Residence Status is active.", Required = true, Scale = 0)]
		public virtual bool? Active 
		{
			get 
			{
				if (bllObj != null && !this.initactive)
				{
					this.initactive = true;
					this._active = bllObj.Active;
				}
				return this._active;
			}
			set
			{
				this._active = value;
				this.initactive = true;
			}
		}

		private bool initcreateuser = false;
		/// <summary>
		/// The create, update and delete user and date properties follow the same load-once
		/// pattern; user values list a 60-character limit, and dates list MaxLength = 0.
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser 
		{
			get 
			{
				if (bllObj != null && !this.initcreateuser)
				{
					this.initcreateuser = true;
					this._createuser = bllObj.CreateUser;
				}
				return this._createuser;
			}
			set
			{
				this._createuser = value;
				this.initcreateuser = true;
			}
		}

		private bool initcreatedate = false;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? CreateDate 
		{
			get 
			{
				if (bllObj != null && !this.initcreatedate)
				{
					this.initcreatedate = true;
					this._createdate = bllObj.CreateDate;
				}
				return this._createdate;
			}
			set
			{
				this._createdate = value;
				this.initcreatedate = true;
			}
		}

		private bool initupdateuser = false;
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser 
		{
			get 
			{
				if (bllObj != null && !this.initupdateuser)
				{
					this.initupdateuser = true;
					this._updateuser = bllObj.UpdateUser;
				}
				return this._updateuser;
			}
			set
			{
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}

		private bool initupdatedate = false;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate 
		{
			get 
			{
				if (bllObj != null && !this.initupdatedate)
				{
					this.initupdatedate = true;
					this._updatedate = bllObj.UpdateDate;
				}
				return this._updatedate;
			}
			set
			{
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}

		private bool initdeleteuser = false;
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser 
		{
			get 
			{
				if (bllObj != null && !this.initdeleteuser)
				{
					this.initdeleteuser = true;
					this._deleteuser = bllObj.DeleteUser;
				}
				return this._deleteuser;
			}
			set
			{
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}

		private bool initdeletedate = false;
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate 
		{
			get 
			{
				if (bllObj != null && !this.initdeletedate)
				{
					this.initdeletedate = true;
					this._deletedate = bllObj.DeleteDate;
				}
				return this._deletedate;
			}
			set
			{
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}

		/// <summary>
		/// The ID's only read-only view here; going through the ResidenceStatusId getter means it
		/// can trigger that property's first load.
		/// </summary>
		public override int? UniqueNumber 
		{
			get
			{
				return this.ResidenceStatusId;
			}
		}
		#endregion Properties
	} //End of class ResidenceStatusModelBase

} //End of namespace EvmeTra.WebAPI.Common.Models
