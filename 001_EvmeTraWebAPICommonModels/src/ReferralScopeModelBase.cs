/*
 * Wraps a ReferralScopeBLL object as a Web API model whose properties read from it lazily. Each
 * property pairs a backing field with a private init flag. The first get copies the value from
 * bllObj and sets the flag, and a set stores the caller's value and sets the flag; after either,
 * that getter returns the field and does not consult bllObj again. When built with the
 * parameterless constructor, bllObj stays null and each property returns whatever was last set, or
 * null. UniqueNumber exposes the ID through the same lazy getter.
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
	/// Base class for ReferralScopeModel, do not modify this class as it will be overwritten if the code is regenerated.
	/// </summary>
	public class ReferralScopeModelBase : EntityModelBase<ReferralScopeBLL>
	{
		#region Attributes
		/// <summary>
		/// Backing fields start null, so null can mean either not yet loaded or explicitly set to
		/// null; the matching init flag tells the two apart.
		/// </summary>
		private int? _referralscopeid = null;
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
		/// Source for the lazy reads. It is assigned only in the constructor, and while it is null
		/// the getters skip loading and return the backing fields as they stand.
		/// </summary>
		protected readonly ReferralScopeBLL bllObj;
		
		/// <summary>
		/// Leaves bllObj null, so the properties start as null and change only through their
		/// setters.
		/// </summary>
		protected ReferralScopeModelBase()
		{
		}
		/// <summary>
		/// The same object goes to the base constructor and is kept in bllObj for the getters in
		/// this class.
		/// </summary>
		protected ReferralScopeModelBase(ReferralScopeBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}
		
		#region Properties
		/// <summary>
		/// Stays false until the first get with a non-null bllObj, or until any set.
		/// </summary>
		private bool initreferralscopeid = false;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Referral Scope ID", Hint = "The unique number of the Referral Scope record.", Required = false, Scale = 0)]
		public virtual int? ReferralScopeId 
		{
			// Worked case: if bllObj.ReferralScopeId is 5, the first read returns 5 and sets the
			// flag. After ReferralScopeId = 7, reads return 7 while bllObj still holds 5, because
			// the setter writes only the field.
			get 
			{
				if (bllObj != null && !this.initreferralscopeid)
				{
					// The flag is set as the value is copied, so each field is taken from bllObj
					// at most once; later changes on bllObj are not seen through this model.
					this.initreferralscopeid = true;
					this._referralscopeid = bllObj.ReferralScopeId;
				}
				return this._referralscopeid;
			}
			// Assigning null also marks the value as loaded, so a later read returns null rather
			// than falling back to bllObj.
			set
			{
				this._referralscopeid = value;
				this.initreferralscopeid = true;
			}
		}

		private bool initname = false;
		/// <summary>
		/// The metadata gives Name a 200-character limit and Required = true; this setter checks
		/// neither.
		/// </summary>
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Name", Hint = "The description of the scope for an outbound referral.", Required = true, Scale = 0)]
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
		/// Active is nullable even though its metadata says required; it reads as null until it is
		/// loaded from bllObj or set.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Active", Hint = "Indicates if the referral scope is active or inactive.", Required = true, Scale = 0)]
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
		/// pattern, and their metadata has empty hints and Required = false.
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
		/// Goes through the ReferralScopeId getter, so reading UniqueNumber can itself trigger the
		/// one-time load from bllObj. It has no setter here, so the ID changes only via
		/// ReferralScopeId.
		/// </summary>
		public override int? UniqueNumber 
		{
			get
			{
				return this.ReferralScopeId;
			}
		}
		#endregion Properties
	} //End of class ReferralScopeModelBase

} //End of namespace EvmeTra.WebAPI.Common.Models
