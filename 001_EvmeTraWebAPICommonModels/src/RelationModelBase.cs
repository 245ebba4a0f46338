/*
 * Exposes a RelationBLL object as a Web API model whose properties fill themselves from it on
 * demand. Each property has a backing field and a private init flag. The getter copies from bllObj
 * only when bllObj is non-null and the flag is still false, then sets the flag. The setter stores
 * the given value and sets the flag, so an assigned value is kept in place of the BLL value.
 * UniqueNumber returns RelationId, so it follows the same rules. Unlike the name-based lookups,
 * the text property here is Description.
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
	/// Base class for RelationModel, do not modify this class as it will be overwritten if the code is regenerated.
	/// </summary>
	public class RelationModelBase : EntityModelBase<RelationBLL>
	{
		#region Attributes
		/// <summary>
		/// All fields start null and are filled either by the first read from bllObj or by a
		/// setter.
		/// </summary>
		private int? _relationid = null;
		private string _description = null;
		private bool? _active = null;
		private string _createuser = null;
		private DateTime? _createdate = null;
		private string _updateuser = null;
		private DateTime? _updatedate = null;
		private string _deleteuser = null;
		private DateTime? _deletedate = null;
		#endregion Attributes
		
		/// <summary>
		/// Readonly reference used only by the getters; if it is null, no loading happens.
		/// </summary>
		protected readonly RelationBLL bllObj;
		
		/// <summary>
		/// bllObj is left null, so the model starts empty and holds only what callers assign.
		/// </summary>
		protected RelationModelBase()
		{
		}
		/// <summary>
		/// Keeps the BLL object for lazy reads after handing it to the base constructor.
		/// </summary>
		protected RelationModelBase(RelationBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}
		
		#region Properties
		/// <summary>
		/// Records whether RelationId has been loaded or assigned; once true, the getter stops
		/// reading bllObj.
		/// </summary>
		private bool initrelationid = false;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Relation ID", Hint = "The unique number of the Relation value.", Required = false, Scale = 0)]
		public virtual int? RelationId 
		{
			// Trace: bllObj.RelationId is 12, so the first get returns 12. Setting RelationId to
			// null then makes reads return null, not 12, because the flag is already true.
			get 
			{
				if (bllObj != null && !this.initrelationid)
				{
					this.initrelationid = true;
					this._relationid = bllObj.RelationId;
				}
				return this._relationid;
			}
			// The setter changes only this model's field; bllObj keeps its own value.
			set
			{
				this._relationid = value;
				this.initrelationid = true;
			}
		}

		private bool initdescription = false;
		/// <summary>
		/// The metadata gives a 100-character limit and Required = true for Description, but this
		/// setter accepts any string, including null.
		/// </summary>
		[PropertyDescription(MaxLength = 100, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Description", Hint = "The description of the Relation to the Patient.", Required = true, Scale = 0)]
		public virtual string Description 
		{
			get 
			{
				if (bllObj != null && !this.initdescription)
				{
					// The copy happens once. A Description changed on bllObj after this point is
					// not reflected here unless it is assigned again.
					this.initdescription = true;
					this._description = bllObj.Description;
				}
				return this._description;
			}
			set
			{
				this._description = value;
				this.initdescription = true;
			}
		}

		private bool initactive = false;
		/// <summary>
		/// Nullable even though its metadata says required; null is returned until it is loaded or
		/// set.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Active", Hint = "Indicates if the Relation value is active.", Required = true, Scale = 0)]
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
		/// The create, update and delete user and date properties repeat the pattern with optional
		/// metadata and empty hints.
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
		/// Has no setter; it mirrors RelationId, and reading it may perform that property's
		/// one-time load.
		/// </summary>
		public override int? UniqueNumber 
		{
			get
			{
				return this.RelationId;
			}
		}
		#endregion Properties
	} //End of class RelationModelBase

} //End of namespace EvmeTra.WebAPI.Common.Models
