/*
 * Wraps a DradaraRenewalBLL business object as a model with a lazily cached copy of each of its
 * fields: ids, status and denial enums, message ids, step progress and audit data. Each property
 * pairs a backing field with a private init flag. The first read copies the value from bllObj if
 * one was supplied, and any assignment replaces the copy and stops that property from reading the
 * business object again. Properties do not touch each other's state, so the order in which they
 * are read or set makes no difference. UniqueNumber simply returns DradaraRenewalId.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Medication.Dradara;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace EvmeTra.WebAPI.Common.Models
{
	#region DradaraRenewalModelBase
	/// <summary>
	/// This class is a model object that represents a Dradara Renewal
	/// </summary>
	public class DradaraRenewalModelBase : EntityModelBase<DradaraRenewalBLL>
    {
		#region Message
		/// <summary>
		/// Cached message text. It is null until loaded from bllObj or assigned, and initmessage
		/// records which of these has happened.
		/// </summary>
		private string _message;

		/// <summary>
		/// Message .
		/// </summary>
		[PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.None, Label = "Message", Hint = "The renewal mmessage.", Required = true, Scale = 0)]
		public virtual string Message
		{
			get
			{
				// Example: bllObj.Message is "A" at the first read, so "A" is cached. If
				// bllObj.Message later becomes "B", this getter still returns "A", because
				// initmessage is already true.
				if (bllObj != null && !initmessage)
				{
					initmessage = true;
					_message = bllObj.Message;
				}
				return _message;
			}
			set
			{
				// Any assignment, including null, sets initmessage, so this model instance never
				// reads the business object's message afterwards.
				_message = value;
				initmessage = true;
			}
		}
		private bool initmessage;
		#endregion
		#region DradaraRenewalId
		/// <summary>
		/// Backing field for the id that UniqueNumber returns. Assigning DradaraRenewalId therefore
		/// also changes what UniqueNumber reports.
		/// </summary>
		private int? _dradararenewalid;

		/// <summary>
		/// DradaraRenewalId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Dradara Renewal Id", Hint = "The Unique Number.", Required = false, Scale = 0)]
		public virtual int? DradaraRenewalId
		{
			get
			{
				// The same load-once check as every other property. Reading here is not free of
				// side effects, because the first get flips initdradararenewalid for good.
				if (bllObj != null && !initdradararenewalid)
				{
					initdradararenewalid = true;
					_dradararenewalid = bllObj.DradaraRenewalId;
				}
				return _dradararenewalid;
			}
			set
			{
				_dradararenewalid = value;
				initdradararenewalid = true;
			}
		}
		private bool initdradararenewalid;
		#endregion
		#region PatientId
		private int? _patientid;

		/// <summary>
		/// PatientId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Patient Id", Hint = "The Patient Id.", Required = false, Scale = 0)]
		public virtual int? PatientId
		{
			get
			{
				// Without a business object the flag stays false, and the getter returns the
				// backing field as it is: null until something is assigned.
				if (bllObj != null && !initpatientid)
				{
					initpatientid = true;
					_patientid = bllObj.PatientId;
				}
				return _patientid;
			}
			set
			{
				_patientid = value;
				initpatientid = true;
			}
		}
		private bool initpatientid;
		#endregion
		#region MedicationId
		/// <summary>
		/// Cached separately from PatientId and OriginalPrescriberId. Loading one id never loads or
		/// checks the others.
		/// </summary>
		private int? _medicationid;

		/// <summary>
		/// MedicationId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Medication", Hint = "The orginal medication that is the source of the renewal.", Required = false, Scale = 0)]
		public virtual int? MedicationId
		{
			get
			{
				if (bllObj != null && !initmedicationid)
				{
					initmedicationid = true;
					_medicationid = bllObj.MedicationId;
				}
				return _medicationid;
			}
			set
			{
				_medicationid = value;
				initmedicationid = true;
			}
		}
		private bool initmedicationid;
		#endregion
		#region Status
		/// <summary>
		/// Nullable enum copy of the status. Null can mean not yet loaded, no business object, or
		/// an assigned null; only the private flag tells these apart.
		/// </summary>
		private DradaraRenewalStatus? _status;

		/// <summary>
		/// Status .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Status", Hint = "Status", Required = true, Scale = 0)]
		public virtual DradaraRenewalStatus? Status
		{
			get
			{
				if (bllObj != null && !initstatus)
				{
					initstatus = true;
					// After this copy, status changes made on bllObj are not reflected here. The
					// flag is private and only this getter or the setter sets it, so a caller has
					// to assign the property or build a new model to see a newer status.
					_status = bllObj.Status;
				}
				return _status;
			}
			set
			{
				_status = value;
				initstatus = true;
			}
		}
		private bool initstatus;
		#endregion
		#region InterfaceTaskId
		/// <summary>
		/// The description marks this id as required, but the setter accepts null like the other
		/// properties and marks it initialized.
		/// </summary>
		private int? _interfacetaskid;

		/// <summary>
		/// InterfaceTaskId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Interface Task Id", Hint = "Interface Task Id.", Required = true, Scale = 0)]
		public virtual int? InterfaceTaskId
		{
			get
			{
				if (bllObj != null && !initinterfacetaskid)
				{
					initinterfacetaskid = true;
					_interfacetaskid = bllObj.InterfaceTaskId;
				}
				return _interfacetaskid;
			}
			set
			{
				_interfacetaskid = value;
				initinterfacetaskid = true;
			}
		}
		private bool initinterfacetaskid;
		#endregion
		#region DenialReason
		/// <summary>
		/// Kept apart from DenialReasonV2, with its own flag, so loading or assigning one leaves
		/// the other untouched.
		/// </summary>
		private DradaraDenialReason? _denialreason;

		/// <summary>
		/// DenialReason .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Denial Reason", Hint = "Denial Reason.", Required = false, Scale = 0)]
		public virtual DradaraDenialReason? DenialReason
		{
			get
			{
				if (bllObj != null && !initdenialreason)
				{
					initdenialreason = true;
					_denialreason = bllObj.DenialReason;
				}
				return _denialreason;
			}
			set
			{
				_denialreason = value;
				initdenialreason = true;
			}
		}
		private bool initdenialreason;
		#endregion
		#region DenialNote
		/// <summary>
		/// The description limits this note to 70 characters, the same as ReplaceNote. The accessor
		/// neither trims nor checks the length.
		/// </summary>
		private string _denialnote;

		/// <summary>
		/// DenialNote .
		/// </summary>
		[PropertyDescription(MaxLength = 70, LogicalFieldType = LogicalFieldType.None, Label = "Denial Note", Hint = "Denial Note.", Required = false, Scale = 0)]
		public virtual string DenialNote
		{
			get
			{
				if (bllObj != null && !initdenialnote)
				{
					initdenialnote = true;
					_denialnote = bllObj.DenialNote;
				}
				return _denialnote;
			}
			set
			{
				_denialnote = value;
				initdenialnote = true;
			}
		}
		private bool initdenialnote;
		#endregion
		#region OriginalPrescriberId
		private int? _originalprescriberid;

		/// <summary>
		/// OriginalPrescriberId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Original Prescriber Id", Hint = "The provider who prescribed the the medication that is the source of the Renewal Request.", Required = true, Scale = 0)]
		public virtual int? OriginalPrescriberId
		{
			get
			{
				if (bllObj != null && !initoriginalprescriberid)
				{
					initoriginalprescriberid = true;
					_originalprescriberid = bllObj.OriginalPrescriberId;
				}
				return _originalprescriberid;
			}
			set
			{
				_originalprescriberid = value;
				initoriginalprescriberid = true;
			}
		}
		private bool initoriginalprescriberid;
		#endregion
		#region RenewalResponseMessageId
		/// <summary>
		/// An empty string assigned here still sets the flag and is returned as it is; it is not
		/// replaced by the business object's value.
		/// </summary>
		private string _renewalresponsemessageid;

		/// <summary>
		/// RenewalResponseMessageId .
		/// </summary>
		[PropertyDescription(MaxLength = 32, LogicalFieldType = LogicalFieldType.None, Label = "Renewal Response Message Id", Hint = "The Id of the REFRES (Renwal Response) message sent to Dradara.", Required = false, Scale = 0)]
		public virtual string RenewalResponseMessageId
		{
			get
			{
				if (bllObj != null && !initrenewalresponsemessageid)
				{
					initrenewalresponsemessageid = true;
					_renewalresponsemessageid = bllObj.RenewalResponseMessageId;
				}
				return _renewalresponsemessageid;
			}
			set
			{
				_renewalresponsemessageid = value;
				initrenewalresponsemessageid = true;
			}
		}
		private bool initrenewalresponsemessageid;
		#endregion
		#region OutsidePharmacyId
		private int? _outsidepharmacyid;

		/// <summary>
		/// OutsidePharmacyId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Outside Pharmacy Id", Hint = "Outside Pharmacy Id", Required = true, Scale = 0)]
		public virtual int? OutsidePharmacyId
		{
			get
			{
				if (bllObj != null && !initoutsidepharmacyid)
				{
					initoutsidepharmacyid = true;
					_outsidepharmacyid = bllObj.OutsidePharmacyId;
				}
				return _outsidepharmacyid;
			}
			set
			{
				_outsidepharmacyid = value;
				initoutsidepharmacyid = true;
			}
		}
		private bool initoutsidepharmacyid;
		#endregion
		#region Ndc
		/// <summary>
		/// Copied as a plain string reference on the first read. The accessor does no formatting or
		/// padding.
		/// </summary>
		private string _ndc;

		/// <summary>
		/// Ndc .
		/// </summary>
		[PropertyDescription(MaxLength = 11, LogicalFieldType = LogicalFieldType.None, Label = "NDC", Hint = "The NDC from the renewal request.", Required = false, Scale = 0)]
		public virtual string Ndc
		{
			get
			{
				if (bllObj != null && !initndc)
				{
					initndc = true;
					_ndc = bllObj.Ndc;
				}
				return _ndc;
			}
			set
			{
				_ndc = value;
				initndc = true;
			}
		}
		private bool initndc;
		#endregion
		#region Version
		/// <summary>
		/// Version is cached on its own. Nothing in this class chooses between DenialReason and
		/// DenialReasonV2 based on its value.
		/// </summary>
		private DradaraVersion? _version;

		/// <summary>
		/// Version .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Version", Hint = "Version of Dradara", Required = true, Scale = 0)]
		public virtual DradaraVersion? Version
		{
			get
			{
				if (bllObj != null && !initversion)
				{
					initversion = true;
					_version = bllObj.Version;
				}
				return _version;
			}
			set
			{
				_version = value;
				initversion = true;
			}
		}
		private bool initversion;
		#endregion
		#region DenialReasonV2
		private DradaraDenialReasonVTwo? _denialreasonv2;

		/// <summary>
		/// DenialReasonV2 .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Denial Reason V2", Hint = "Denial Reason V2", Required = false, Scale = 0)]
		public virtual DradaraDenialReasonVTwo? DenialReasonV2
		{
			get
			{
				if (bllObj != null && !initdenialreasonv2)
				{
					initdenialreasonv2 = true;
					// Copied only while initdenialreasonv2 is false, so a value assigned before
					// the first read is never overwritten by bllObj.DenialReasonV2.
					_denialreasonv2 = bllObj.DenialReasonV2;
				}
				return _denialreasonv2;
			}
			set
			{
				_denialreasonv2 = value;
				initdenialreasonv2 = true;
			}
		}
		private bool initdenialreasonv2;
		#endregion
		#region ReplaceNote
		private string _replacenote;

		/// <summary>
		/// ReplaceNote .
		/// </summary>
		[PropertyDescription(MaxLength = 70, LogicalFieldType = LogicalFieldType.None, Label = "Replace Note", Hint = "Note used on the Replace Message", Required = false, Scale = 0)]
		public virtual string ReplaceNote
		{
			get
			{
				if (bllObj != null && !initreplacenote)
				{
					initreplacenote = true;
					_replacenote = bllObj.ReplaceNote;
				}
				return _replacenote;
			}
			set
			{
				_replacenote = value;
				initreplacenote = true;
			}
		}
		private bool initreplacenote;
		#endregion
		#region MessageId
		/// <summary>
		/// MessageId and RelatesToMessageId share the 35-character description but use separate
		/// flags. Setting one neither loads nor changes the other.
		/// </summary>
		private string _messageid;

		/// <summary>
		/// MessageId .
		/// </summary>
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.None, Label = "Message Id", Hint = "Message Id of the Renewal Request.", Required = false, Scale = 0)]
		public virtual string MessageId
		{
			get
			{
				if (bllObj != null && !initmessageid)
				{
					initmessageid = true;
					_messageid = bllObj.MessageId;
				}
				return _messageid;
			}
			set
			{
				_messageid = value;
				initmessageid = true;
			}
		}
		private bool initmessageid;
		#endregion
		#region RelatesToMessageId
		private string _relatestomessageid;

		/// <summary>
		/// RelatesToMessageId .
		/// </summary>
		[PropertyDescription(MaxLength = 35, LogicalFieldType = LogicalFieldType.None, Label = "Relates To Message Id", Hint = "Message Id of the Related Message.", Required = false, Scale = 0)]
		public virtual string RelatesToMessageId
		{
			get
			{
				if (bllObj != null && !initrelatestomessageid)
				{
					initrelatestomessageid = true;
					_relatestomessageid = bllObj.RelatesToMessageId;
				}
				return _relatestomessageid;
			}
			set
			{
				_relatestomessageid = value;
				initrelatestomessageid = true;
			}
		}
		private bool initrelatestomessageid;
		#endregion
		#region EncounterId
		/// <summary>
		/// Same pattern as the other ids. A null from the business object is cached and returned,
		/// and the business object is not queried again.
		/// </summary>
		private int? _encounterid;

		/// <summary>
		/// EncounterId .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Id", Hint = "Encounter Id created as part of the renewal from PA.", Required = false, Scale = 0)]
		public virtual int? EncounterId
		{
			get
			{
				if (bllObj != null && !initencounterid)
				{
					initencounterid = true;
					_encounterid = bllObj.EncounterId;
				}
				return _encounterid;
			}
			set
			{
				_encounterid = value;
				initencounterid = true;
			}
		}
		private bool initencounterid;
		#endregion
		#region Multistep
		/// <summary>
		/// Three-state value: true, false, or null when nothing was loaded or assigned.
		/// </summary>
		private bool? _multistep;

		/// <summary>
		/// Multistep .
		/// </summary>
		[PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.None, Label = "MultiStep", Hint = "If true, the renewal process can be completed in multiple steps.", Required = false, Scale = 0)]
		public virtual bool? Multistep
		{
			get
			{
				if (bllObj != null && !initmultistep)
				{
					initmultistep = true;
					_multistep = bllObj.Multistep;
				}
				return _multistep;
			}
			set
			{
				_multistep = value;
				initmultistep = true;
			}
		}
		private bool initmultistep;
		#endregion
		#region LastCompletedStep
		/// <summary>
		/// Its hint ties it to Multistep, but the getter loads it whatever Multistep's value, and
		/// assigning either property does not change the other.
		/// </summary>
		private DradaraRenewalStep? _lastcompletedstep;

		/// <summary>
		/// LastCompletedStep .
		/// </summary>
		[PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.None, Label = "Last Completed Step", Hint = "When MultiStep is true, specifies the last completed step.", Required = false, Scale = 0)]
		public virtual DradaraRenewalStep? LastCompletedStep
		{
			get
			{
				if (bllObj != null && !initlastcompletedstep)
				{
					initlastcompletedstep = true;
					_lastcompletedstep = bllObj.LastCompletedStep;
				}
				return _lastcompletedstep;
			}
			set
			{
				_lastcompletedstep = value;
				initlastcompletedstep = true;
			}
		}
		private bool initlastcompletedstep;
		#endregion
		#region CreateUser
		/// <summary>
		/// The audit fields follow the same pattern. This model fills none of them in itself, so
		/// each holds whatever bllObj had at the first read or whatever was last assigned.
		/// </summary>
		private string _createuser;

		/// <summary>
		/// CreateUser .
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Hint = "", Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				if (bllObj != null && !initcreateuser)
				{
					initcreateuser = true;
					_createuser = bllObj.CreateUser;
				}
				return _createuser;
			}
			set
			{
				_createuser = value;
				initcreateuser = true;
			}
		}
		private bool initcreateuser;
		#endregion
		#region CreateDate
		/// <summary>
		/// DateTime? is a value type, so the cached copy cannot change when the business object's
		/// date is later changed.
		/// </summary>
		private DateTime? _createdate;

		/// <summary>
		/// CreateDate .
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if (bllObj != null && !initcreatedate)
				{
					initcreatedate = true;
					_createdate = bllObj.CreateDate;
				}
				return _createdate;
			}
			set
			{
				_createdate = value;
				initcreatedate = true;
			}
		}
		private bool initcreatedate;
		#endregion
		#region UpdateUser
		private string _updateuser;

		/// <summary>
		/// UpdateUser .
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Hint = "", Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if (bllObj != null && !initupdateuser)
				{
					initupdateuser = true;
					_updateuser = bllObj.UpdateUser;
				}
				return _updateuser;
			}
			set
			{
				_updateuser = value;
				initupdateuser = true;
			}
		}
		private bool initupdateuser;
		#endregion
		#region UpdateDate
		private DateTime? _updatedate;

		/// <summary>
		/// UpdateDate .
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if (bllObj != null && !initupdatedate)
				{
					initupdatedate = true;
					_updatedate = bllObj.UpdateDate;
				}
				return _updatedate;
			}
			set
			{
				_updatedate = value;
				initupdatedate = true;
			}
		}
		private bool initupdatedate;
		#endregion
		#region DeleteUser
		private string _deleteuser;

		/// <summary>
		/// DeleteUser .
		/// </summary>
		[PropertyDescription(MaxLength = 60, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Hint = "", Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if (bllObj != null && !initdeleteuser)
				{
					initdeleteuser = true;
					_deleteuser = bllObj.DeleteUser;
				}
				return _deleteuser;
			}
			set
			{
				_deleteuser = value;
				initdeleteuser = true;
			}
		}
		private bool initdeleteuser;
		#endregion
		#region DeleteDate
		/// <summary>
		/// Same as the other audit dates: loaded once, then only the setter can change it.
		/// </summary>
		private DateTime? _deletedate;

		/// <summary>
		/// DeleteDate .
		/// </summary>
		[PropertyDescription(MaxLength = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Hint = "", Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if (bllObj != null && !initdeletedate)
				{
					initdeletedate = true;
					_deletedate = bllObj.DeleteDate;
				}
				return _deletedate;
			}
			set
			{
				_deletedate = value;
				initdeletedate = true;
			}
		}
		private bool initdeletedate;
		#endregion
		#region constructor

		/// <summary>
		/// The constructor.
		/// </summary>
		protected DradaraRenewalModelBase()
			: base()
		{
		}

		/// <summary>
		/// Constructor called by the ModelFactory.
		/// </summary>
		/// <param name="bllObj">The Business Logic object to be passed.</param>
		protected DradaraRenewalModelBase(DradaraRenewalBLL bllObj)
			: base(bllObj)
		{
			// Only this overloaded constructor sets the readonly field. With the parameterless
			// constructor every getter skips loading, and each property starts as null until it is
			// assigned.
			this.bllObj = bllObj;
		}
		#endregion
		#region Protected fields
		/// <summary>
        /// Protected field holds the Business Logic Layer object.
        /// </summary>
		protected readonly DradaraRenewalBLL bllObj;
        #endregion
        #region public properties

        /// <summary>
        /// Property returns the unique number.
        /// </summary>
        public override int? UniqueNumber
        {
            // Reading UniqueNumber goes through the DradaraRenewalId getter. It is null when
            // there is neither a business object nor an assigned id.
            get { return DradaraRenewalId; }
        }
        #endregion
    }
	#endregion
}
