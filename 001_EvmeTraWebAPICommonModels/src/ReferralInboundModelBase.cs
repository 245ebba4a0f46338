/*
 * Wraps an inbound-referral BLL object as a model whose properties read from that object lazily.
 * The first get of a property copies the BLL value into a private field and raises that property's
 * init flag; every later get returns the field. A set also writes the field and raises the flag,
 * so after a first read or a set, the model no longer consults the BLL object for that property.
 * The BLL object is held in a readonly field fixed at construction. UniqueNumber reads through
 * ReferralInboundId and so follows the same rule.
 */
namespace EvmeTra.WebAPI.Common.Models
{
	using System;
	using Newtonsoft.Json;
	using SelveMex.Common.BLL;
	using SelveMex.Common.BLL.Referral;
	using SelveMex.Common.Shared;
	using SelveMex.Common.Shared.Enums;
	using System.Web.Http;
	using EvmeTra.WebAPI.Common.Controllers;
	#region CLASS ReferralInboundModelBase
	/// <summary>
	///  Base class to define the ReferralInboundModel.
	/// </summary>
	public class ReferralInboundModelBase : EntityModelBase<ReferralInboundBLL>
	{
		#region PROTECTED ACCESSORS
		/// <summary>
		/// Leaves bllObj null, so every getter skips the copy and returns only what was set, or
		/// null when nothing was.
		/// </summary>
		protected ReferralInboundModelBase() { }
		/// <summary>
		/// Passes the object to the base constructor and also keeps it in this class's own bllObj
		/// field, which is the field every getter below reads from.
		/// </summary>
		protected ReferralInboundModelBase(ReferralInboundBLL bllObj) : base(bllObj) {
			this.bllObj = bllObj;
		}
		#endregion
		#region PRIVATE DATA MEMBERS
		/// <summary>
		/// Backing fields start null. Each one is meaningful only together with the init flag
		/// declared after its property, since the field alone cannot tell "not yet loaded" from
		/// "loaded as null".
		/// </summary>
		private int? _outsideproviderid;
		private int? _referralinboundid;
		private int? _patientid;
		private int? _appointmentid;
		private DateTime? _referraldate;
		private string _authorization;
		private bool? _authorizationrequired;
		private bool? _validated;
		private string _note;
		private bool? _active;
		private bool? _restricted;
		#region Persistent Columns - OWNER 
		private string _createuser;
		private DateTime? _createdate;
		private string _updateuser;
		private DateTime? _updatedate;
		private string _deleteuser;
		private DateTime? _deletedate;
		#endregion
		#endregion
		#region PROPERTIES (PUBLIC) (ReferralInboundBLL) 	
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Outside Provider", Hint="The Provider that referred the patient to be seen.", Required=true, Scale=0)]
		public virtual int? OutsideProviderId
		{
			// Checks bllObj first, so a model built without one never dereferences null. The flag
			// is raised before the BLL read, so if that read throws, later gets return the field's
			// default rather than retrying.
			get { if(bllObj != null && !initoutsideproviderid)
				{ initoutsideproviderid = true; _outsideproviderid = bllObj.OutsideProviderId; }
               // Example: built with a BLL object whose OutsideProviderId is 42, the first get
               // copies 42; if the BLL value later becomes 43, this still returns 42.
               return _outsideproviderid; }
			// Raising the flag here makes the set win over the BLL value even when the value set
			// is null: setting null and then reading gives null, not the BLL's id.
			set { _outsideproviderid = value; initoutsideproviderid = true; } 
		}
		/// <summary>
		/// Per-property flag, where false means neither copied nor set. Nothing here resets it, so
		/// a model cannot be made to re-read its BLL object.
		/// </summary>
		private bool initoutsideproviderid = false;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Inbound Referral ID", Hint="The unique number of the inbound referral related to an Appointment.", Required=false, Scale=0)]
		public virtual int? ReferralInboundId
		{
			// Same copy-once pattern; this value also feeds UniqueNumber, so setting it changes
			// the number the model reports.
			get { if(bllObj != null && !initreferralinboundid)
				{ initreferralinboundid = true; _referralinboundid = bllObj.ReferralInboundId; }
               return _referralinboundid; }
			set { _referralinboundid = value; initreferralinboundid = true; } 
		}
		private bool initreferralinboundid = false;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Patient ID", Hint="The Patient that the Inbound Referrals is associated with.", Required=false, Scale=0)]
		public virtual int? PatientId
		{
			get { if(bllObj != null && !initpatientid)
				{ initpatientid = true; _patientid = bllObj.PatientId; }
               return _patientid; }
			set { _patientid = value; initpatientid = true; } 
		}
		private bool initpatientid = false;
		[PropertyDescription(MaxLength=9, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Appointment ID", Hint="The Appointment that the Inbound Referral is associated with.", Required=false, Scale=0)]
		public virtual int? AppointmentId
		{
			get { if(bllObj != null && !initappointmentid)
				{ initappointmentid = true; _appointmentid = bllObj.AppointmentId; }
               return _appointmentid; }
			set { _appointmentid = value; initappointmentid = true; } 
		}
		private bool initappointmentid = false;
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.Date, Label="Referral Date", Hint="The Date that the Inbound Referral was received.", Required=true, Scale=0)]
		public virtual DateTime? ReferralDate
		{
			get { if(bllObj != null && !initreferraldate)
				{ initreferraldate = true; _referraldate = bllObj.ReferralDate; }
               return _referraldate; }
			set { _referraldate = value; initreferraldate = true; } 
		}
		private bool initreferraldate = false;
		[PropertyDescription(MaxLength=200, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Authorization", Hint="The Authorization information related to the Inbound Referral.", Required=false, Scale=0)]
		public virtual string Authorization
		{
			// A null string from the BLL object is copied as is and still raises the flag, so a
			// null Authorization is not fetched again on the next read.
			get { if(bllObj != null && !initauthorization)
				{ initauthorization = true; _authorization = bllObj.Authorization; }
               return _authorization; }
			set { _authorization = value; initauthorization = true; } 
		}
		private bool initauthorization = false;
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Authorization Required", Hint="Indicates if Authorization is required in order to be seen.", Required=true, Scale=0)]
		public virtual bool? AuthorizationRequired
		{
			// The BLL value is copied into a nullable bool, so null here can mean either that the
			// BLL value was null or that no BLL object exists and nothing was set.
			get { if(bllObj != null && !initauthorizationrequired)
				{ initauthorizationrequired = true; _authorizationrequired = bllObj.AuthorizationRequired; }
               return _authorizationrequired; }
			set { _authorizationrequired = value; initauthorizationrequired = true; } 
		}
		private bool initauthorizationrequired = false;
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Validated", Hint="Indicates if the Inbound Referral or Authorization has been validated.", Required=true, Scale=0)]
		public virtual bool? Validated
		{
			get { if(bllObj != null && !initvalidated)
				{ initvalidated = true; _validated = bllObj.Validated; }
               return _validated; }
			set { _validated = value; initvalidated = true; } 
		}
		private bool initvalidated = false;
		[PropertyDescription(MaxLength=-1, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Note", Hint="A general note related to the Inbound Referral.", Required=false, Scale=0)]
		public virtual string Note
		{
			get { if(bllObj != null && !initnote)
				{ initnote = true; _note = bllObj.Note; }
               return _note; }
			set { _note = value; initnote = true; } 
		}
		private bool initnote = false;
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Active", Hint="Indicates if the Inbound Referral is active.", Required=true, Scale=0)]
		public virtual bool? Active
		{
			get { if(bllObj != null && !initactive)
				{ initactive = true; _active = bllObj.Active; }
               return _active; }
			set { _active = value; initactive = true; } 
		}
		private bool initactive = false;
		[PropertyDescription(MaxLength=1, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Restricted", Hint="Indicates if access to the Inbound Referral is restricted.", Required=true, Scale=0)]
		public virtual bool? Restricted
		{
			get { if(bllObj != null && !initrestricted)
				{ initrestricted = true; _restricted = bllObj.Restricted; }
               return _restricted; }
			set { _restricted = value; initrestricted = true; } 
		}
		private bool initrestricted = false;
		#region Persistent Columns - OWNER
		/// <summary>
		/// Owner columns follow the identical pattern. The shown setters change only the model's
		/// field, so values set on the model do not reach bllObj through these properties.
		/// </summary>
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Create User", Hint="", Required=false, Scale=0)]
		public virtual string CreateUser
		{
			get { if(bllObj != null && !initcreateuser)
				{ initcreateuser = true; _createuser = bllObj.CreateUser; }
               return _createuser; }
			set { _createuser = value; initcreateuser = true; } 
		}
		private bool initcreateuser = false;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Create Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? CreateDate
		{
			get { if(bllObj != null && !initcreatedate)
				{ initcreatedate = true; _createdate = bllObj.CreateDate; }
               return _createdate; }
			set { _createdate = value; initcreatedate = true; } 
		}
		private bool initcreatedate = false;
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Update User", Hint="", Required=false, Scale=0)]
		public virtual string UpdateUser
		{
			get { if(bllObj != null && !initupdateuser)
				{ initupdateuser = true; _updateuser = bllObj.UpdateUser; }
               return _updateuser; }
			set { _updateuser = value; initupdateuser = true; } 
		}
		private bool initupdateuser = false;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Update Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? UpdateDate
		{
			get { if(bllObj != null && !initupdatedate)
				{ initupdatedate = true; _updatedate = bllObj.UpdateDate; }
               return _updatedate; }
			set { _updatedate = value; initupdatedate = true; } 
		}
		private bool initupdatedate = false;
		[PropertyDescription(MaxLength=60, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Delete User", Hint="", Required=false, Scale=0)]
		public virtual string DeleteUser
		{
			get { if(bllObj != null && !initdeleteuser)
				{ initdeleteuser = true; _deleteuser = bllObj.DeleteUser; }
               return _deleteuser; }
			set { _deleteuser = value; initdeleteuser = true; } 
		}
		private bool initdeleteuser = false;
		[PropertyDescription(MaxLength=0, LogicalFieldType=LogicalFieldType.AlphaNumeric, Label="Delete Date", Hint="", Required=false, Scale=0)]
		public virtual DateTime? DeleteDate
		{
			get { if(bllObj != null && !initdeletedate)
				{ initdeletedate = true; _deletedate = bllObj.DeleteDate; }
               return _deletedate; }
			set { _deletedate = value; initdeletedate = true; } 
		}
		private bool initdeletedate = false;
		#endregion
		#endregion
		#region Data Members
        /// <summary>
        /// Readonly, so it can be assigned only in a constructor; with the parameterless
        /// constructor it stays null for the model's lifetime.
        /// </summary>
        protected readonly ReferralInboundBLL bllObj;
        #endregion
		#region OVERRIDES
		/// <summary>
		/// Reads through the ReferralInboundId getter rather than the field, so the first use
		/// triggers the lazy copy and any value set on the model, including null, is what gets
		/// reported.
		/// </summary>
		public override int? UniqueNumber { get { return this.ReferralInboundId; } }
		#endregion
	}
	#endregion
}
