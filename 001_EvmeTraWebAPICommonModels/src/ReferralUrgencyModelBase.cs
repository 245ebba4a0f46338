/*
 * Presents a ReferralUrgencyBLL object as a Web API model with properties that copy their values
 * from it on first read. Every property keeps its own backing field and private init flag. A get
 * with a non-null bllObj and a clear flag pulls the value across and sets the flag, while a set
 * overwrites the field and sets the flag. Both paths fix the value in the model, so the BLL object
 * is read at most once per property and is not written back through these setters. UniqueNumber
 * forwards to ReferralUrgencyId and so shares its load-once behaviour.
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
	/// Base class for ReferralUrgencyModel, do not modify this class as it will be overwritten if the code is regenerated.
	/// </summary>
	public class ReferralUrgencyModelBase : EntityModelBase<ReferralUrgencyBLL>
	{
		#region Attributes
		/// <summary>
		/// Null defaults, so an unloaded property and one set to null look the same here; only the
		/// init flags separate them.
		/// </summary>
		private int? _referralurgencyid = null;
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
		/// Held only for reading; none of the setters in this class write to it.
		/// </summary>
		protected readonly ReferralUrgencyBLL bllObj;
		
		/// <summary>
		/// Without a BLL object the lazy branches never run, so each property returns null until a
		/// value is assigned.
		/// </summary>
		protected ReferralUrgencyModelBase()
		{
		}
		/// <summary>
		/// The BLL object is passed to the base constructor and also stored here for the property
		/// getters.
		/// </summary>
		protected ReferralUrgencyModelBase(ReferralUrgencyBLL bllObj) : base(bllObj)
		{
			this.bllObj = bllObj;
		}
		
		#region Properties
		/// <summary>
		/// One flag per property, so loading ReferralUrgencyId does not load any other property.
		/// </summary>
		private bool initreferralurgencyid = false;
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Referral Urgency ID", Hint = "The unique number of the Referral Urgency.", Required = false, Scale = 0)]
		public virtual int? ReferralUrgencyId 
		{
			// Example: with bllObj.ReferralUrgencyId equal to 3, the first read copies 3 and sets
			// the flag. If bllObj later reports 4, this getter still returns 3.
			get 
			{
				if (bllObj != null && !this.initreferralurgencyid)
				{
					this.initreferralurgencyid = true;
					this._referralurgencyid = bllObj.ReferralUrgencyId;
				}
				return this._referralurgencyid;
			}
			set
			{
				// Writing the field and raising the flag lets an assigned value, including null,
				// win over anything bllObj holds.
				this._referralurgencyid = value;
				this.initreferralurgencyid = true;
			}
		}

		private bool initname = false;
		/// <summary>
		/// The metadata lists a 200-character limit and Required = true for Name; nothing in this
		/// setter applies them.
		/// </summary>
		[PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Name", Hint = "The name of the Referral Urgency.", Required = true, Scale = 0)]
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
		/// Nullable despite Required = true in the metadata, so callers should expect null before
		/// it is loaded or set.
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.NotSpecified, Label="Active", Hint = "Indicates if the Referral Urgency is active or inactive.", Required = true, Scale = 0)]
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
		/// The audit properties below use the same load-once pattern for the create, update and
		/// delete user and date values; their metadata marks them optional.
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
		/// <summary>
		/// Date properties carry MaxLength = 0 in their metadata.
		/// </summary>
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
		/// Read-only here; it returns whatever the ReferralUrgencyId getter gives, which may load
		/// it from bllObj on first use.
		/// </summary>
		public override int? UniqueNumber 
		{
			get
			{
				return this.ReferralUrgencyId;
			}
		}
		#endregion Properties
	} //End of class ReferralUrgencyModelBase

} //End of namespace EvmeTra.WebAPI.Common.Models
