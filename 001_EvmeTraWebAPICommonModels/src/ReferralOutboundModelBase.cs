/*
 * Presents one outbound referral record as a set of nullable properties, each of which can be set
 * on its own, over a ReferralOutboundBLL object. When the model is built around a business object,
 * each property copies its value from that object the first time it is read and keeps that copy
 * from then on. When the model is built without one, each property is a plain holder that starts
 * at null and returns whatever was last assigned. Every property pairs a private backing field
 * with a private Boolean flag, and either the first read or any write raises the flag. The
 * identifier property also feeds UniqueNumber, so asking for the unique number triggers the same
 * first-read copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Web.Http;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.BLL.Referral;

namespace EvmeTra.WebAPI.Common.Models
{
	/// <summary>
	/// Base model for outbound referrals. Every property repeats one lazy-copy pattern keyed on
	/// bllObj and a per-property init flag. The PropertyDescription attribute on each property
	/// records a label, hint, logical type, maximum length, scale and required marker for that
	/// field.
	/// </summary>
	public class ReferralOutboundModelBase : EntityModelBase<ReferralOutboundBLL>
	{
		#region Properties (Generated code)

		#region ReferralOutboundId

		/// <summary>
		/// Backing store for ReferralOutboundId. It holds a meaningful value only once
		/// initreferraloutboundid is true; before that it keeps its default of null.
		/// </summary>
		private int? _referraloutboundid;
		/// <summary>
		/// Required is false for this key, while EncounterId, PatientId and both provider keys
		/// further down are marked true.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The unique number of the Outbound Referral.", Label ="Outbound Referral ID", MaxLength = 9, Required = false, Scale = 0)]
		public virtual int? ReferralOutboundId
		{
			// Copy-on-first-read: when a business object is present and the flag is still false,
			// the getter takes that object's value once, and every later read returns the cached
			// field.
			get
			{
				// Both conditions matter. With a null bllObj, from the parameterless constructor,
				// the field is returned as it is. Once the flag is true, the business object is
				// not consulted again, so later changes to it are not seen. Example: built from an
				// object whose ReferralOutboundId is 7, the first read caches 7; if the object
				// then changes to 8, this getter still returns 7.
				if((this.bllObj != null) && (this.initreferraloutboundid == false))
				{
					// The flag is raised before the copy. If reading the business object's
					// property throws, later reads return the unchanged field and do not retry the
					// copy.
					this.initreferraloutboundid = true;
					this._referraloutboundid = this.bllObj.ReferralOutboundId;
				}

				return _referraloutboundid;
			}
			// Writing marks the value as loaded, so no later read can replace it with the business
			// object's value, whether the write happens before or after the first read.
			set
			{
				this._referraloutboundid = value;
				// Assigning null also raises the flag. An explicit null therefore stays in place
				// and the getter does not fall back to the business object.
				this.initreferraloutboundid = true;
			}
		}
		/// <summary>
		/// Business object behind every property in this class. It is assigned only by the
		/// constructor that takes it and is null after the parameterless constructor, in which case
		/// every getter acts as a plain field. Being protected and readonly, derived models can
		/// read it but cannot replace it after construction.
		/// </summary>
		protected readonly ReferralOutboundBLL bllObj;
		/// <summary>
		/// False until the first read with a business object present, or the first write. No code
		/// in this class sets it back to false, so the loaded state is permanent for the life of
		/// the model.
		/// </summary>
		private Boolean initreferraloutboundid = false;

		#endregion	// ReferralOutboundId

		#region EncounterId

		/// <summary>
		/// Encounter key, cached the same way. The attribute marks it required, but the getter
		/// enforces nothing and returns null when neither a business object nor an assignment has
		/// supplied a value.
		/// </summary>
		private int? _encounterid;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Encounter that the Outbound Referral is associated with.", Label ="Encounter ID", MaxLength = 9, Required = true, Scale = 0)]
		public virtual int? EncounterId
		{
			get
			{
				// Reading EncounterId copies only EncounterId. Every other property keeps its own
				// flag and loads independently the first time it is read.
				if((this.bllObj != null) && (this.initencounterid == false))
				{
					this.initencounterid = true;
					this._encounterid = this.bllObj.EncounterId;
				}

				return _encounterid;
			}
			set
			{
				this._encounterid = value;
				this.initencounterid = true;
			}
		}
		private Boolean initencounterid = false;

		#endregion	// EncounterId

		#region PatientId

		/// <summary>
		/// Cached copy of the patient key, shared only by this property's getter and setter. For a
		/// model built without a business object it stays null until assigned.
		/// </summary>
		private int? _patientid;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Patient that the Outbound Referral is associated with.", Label ="Patient ID", MaxLength = 9, Required = true, Scale = 0)]
		public virtual int? PatientId
		{
			get
			{
				// Example: a model built from an object whose PatientId is 42 returns 42 on the
				// first read and caches it. If PatientId is then set to 50, later reads return 50
				// and the business object's 42 is no longer used.
				if((this.bllObj != null) && (this.initpatientid == false))
				{
					this.initpatientid = true;
					this._patientid = this.bllObj.PatientId;
				}

				return _patientid;
			}
			set
			{
				this._patientid = value;
				this.initpatientid = true;
			}
		}
		private Boolean initpatientid = false;

		#endregion	// PatientId

		#region DateIssued

		private DateTime? _dateissued;
		/// <summary>
		/// Nullable DateTime copied as it stands from the business object, with no time-zone or
		/// date-part adjustment in this class. The metadata marks it required, yet the getter can
		/// still return null.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTimeType, Hint ="The date that the Outbound Referral was issued.", Label ="Date Issued", MaxLength = -1, Required = true, Scale = 0)]
		public virtual DateTime? DateIssued
		{
			get
			{
				if((this.bllObj != null) && (this.initdateissued == false))
				{
					this.initdateissued = true;
					this._dateissued = this.bllObj.DateIssued;
				}

				return _dateissued;
			}
			set
			{
				this._dateissued = value;
				this.initdateissued = true;
			}
		}
		private Boolean initdateissued = false;

		#endregion	// DateIssued

		#region ScheduledApptDate

		private DateTime? _scheduledapptdate;
		/// <summary>
		/// Its metadata type is DateType, while DateIssued uses DateTimeType. The getter treats
		/// both the same way and returns the DateTime? exactly as copied or assigned.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateType, Hint ="The date that the Appointment was scheduled with the Referred To provider.", Label ="Scheduled Appointment Date", MaxLength = -1, Required = false, Scale = 0)]
		public virtual DateTime? ScheduledApptDate
		{
			get
			{
				if((this.bllObj != null) && (this.initscheduledapptdate == false))
				{
					this.initscheduledapptdate = true;
					this._scheduledapptdate = this.bllObj.ScheduledApptDate;
				}

				return _scheduledapptdate;
			}
			set
			{
				this._scheduledapptdate = value;
				this.initscheduledapptdate = true;
			}
		}
		private Boolean initscheduledapptdate = false;

		#endregion	// ScheduledApptDate

		#region ReferredByProvider

		private int? _referredbyprovider;
		/// <summary>
		/// Key of the referring provider, held as int? with MaxLength 9 and Required true, matching
		/// the other required numeric keys.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Provider that referred the Patient to an Outside Provider.", Label ="Referred By", MaxLength = 9, Required = true, Scale = 0)]
		public virtual int? ReferredByProvider
		{
			get
			{
				// The same first-read check as the other properties. Because the flags are
				// separate, reading ReferredToProvider first does not load this value, and the
				// reverse is also true.
				if((this.bllObj != null) && (this.initreferredbyprovider == false))
				{
					this.initreferredbyprovider = true;
					this._referredbyprovider = this.bllObj.ReferredByProvider;
				}

				return _referredbyprovider;
			}
			set
			{
				this._referredbyprovider = value;
				this.initreferredbyprovider = true;
			}
		}
		private Boolean initreferredbyprovider = false;

		#endregion	// ReferredByProvider

		#region ReferredToProvider

		private int? _referredtoprovider;
		/// <summary>
		/// Key of the provider the patient is referred to. It is cached separately from
		/// ReferredByProvider, and nothing here checks whether the two keys are equal.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Outside Provider that the Patient was Referred to.", Label ="Referred To", MaxLength = 9, Required = true, Scale = 0)]
		public virtual int? ReferredToProvider
		{
			get
			{
				if((this.bllObj != null) && (this.initreferredtoprovider == false))
				{
					this.initreferredtoprovider = true;
					this._referredtoprovider = this.bllObj.ReferredToProvider;
				}

				return _referredtoprovider;
			}
			set
			{
				this._referredtoprovider = value;
				this.initreferredtoprovider = true;
			}
		}
		private Boolean initreferredtoprovider = false;

		#endregion	// ReferredToProvider

		#region Urgency

		/// <summary>
		/// Free-text urgency value with MaxLength 200 in its metadata. The setter stores the string
		/// as given and applies no trimming or length check in this class.
		/// </summary>
		private string _urgency;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Urgency of the Referral or how quickly the Patient should be seen.", Label ="Urgency", MaxLength = 200, Required = false, Scale = 0)]
		public virtual string Urgency
		{
			get
			{
				// An empty string copied from the business object is cached like any other value.
				// Only the flag, not the content, decides whether the copy is repeated.
				if((this.bllObj != null) && (this.initurgency == false))
				{
					this.initurgency = true;
					this._urgency = this.bllObj.Urgency;
				}

				return _urgency;
			}
			set
			{
				this._urgency = value;
				this.initurgency = true;
			}
		}
		private Boolean initurgency = false;

		#endregion	// Urgency

		#region Scope

		/// <summary>
		/// Scope text, MaxLength 200. Like Urgency, it is a cached string with no validation here.
		/// </summary>
		private string _scope;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Scope of the Referral.  The services that are being authorized by the Referral.", Label ="Scope", MaxLength = 200, Required = false, Scale = 0)]
		public virtual string Scope
		{
			get
			{
				if((this.bllObj != null) && (this.initscope == false))
				{
					this.initscope = true;
					this._scope = this.bllObj.Scope;
				}

				return _scope;
			}
			set
			{
				this._scope = value;
				this.initscope = true;
			}
		}
		private Boolean initscope = false;

		#endregion	// Scope

		#region Note

		/// <summary>
		/// Note text. Its MaxLength value is shared with the other long free-text properties such
		/// as InjuryDetail, OtherRecords and TrackingComments, and this class does not check it.
		/// </summary>
		private string _note;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="A general note related to the Referral.", Label ="Note", MaxLength = -1, Required = false, Scale = 0)]
		public virtual string Note
		{
			get
			{
				if((this.bllObj != null) && (this.initnote == false))
				{
					this.initnote = true;
					this._note = this.bllObj.Note;
				}

				return _note;
			}
			set
			{
				this._note = value;
				this.initnote = true;
			}
		}
		private Boolean initnote = false;

		#endregion	// Note

		#region TransportType

		/// <summary>
		/// Nullable ReferralTransport value. Null means that neither the business object nor a
		/// caller has supplied a value, or that null was assigned explicitly.
		/// </summary>
		private ReferralTransport? _transporttype;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The method that the Referral is being provided to the Referred to the Provider.", Label ="Transport Type", MaxLength = 9, Required = false, Scale = 0)]
		public virtual ReferralTransport? TransportType
		{
			get
			{
				// The value is copied directly from bllObj.TransportType, so the model and the
				// business object share the same ReferralTransport type and no conversion takes
				// place.
				if((this.bllObj != null) && (this.inittransporttype == false))
				{
					this.inittransporttype = true;
					this._transporttype = this.bllObj.TransportType;
				}

				return _transporttype;
			}
			set
			{
				this._transporttype = value;
				this.inittransporttype = true;
			}
		}
		private Boolean inittransporttype = false;

		#endregion	// TransportType

		#region ValidStartDate

		/// <summary>
		/// Start of the validity window. No ordering against ValidEndDate is checked here, because
		/// each date is cached and assigned on its own.
		/// </summary>
		private DateTime? _validstartdate;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTimeType, Hint ="The date that the Referral is valid from.", Label ="Valid Start Date", MaxLength = -1, Required = false, Scale = 0)]
		public virtual DateTime? ValidStartDate
		{
			get
			{
				if((this.bllObj != null) && (this.initvalidstartdate == false))
				{
					this.initvalidstartdate = true;
					this._validstartdate = this.bllObj.ValidStartDate;
				}

				return _validstartdate;
			}
			set
			{
				this._validstartdate = value;
				this.initvalidstartdate = true;
			}
		}
		private Boolean initvalidstartdate = false;

		#endregion	// ValidStartDate

		#region ValidEndDate

		/// <summary>
		/// End of the validity window. Assigning this date leaves ValidStartDate untouched,
		/// including its loaded state.
		/// </summary>
		private DateTime? _validenddate;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTimeType, Hint ="The date that the Referral is valid to.", Label ="Valid End Date", MaxLength = -1, Required = false, Scale = 0)]
		public virtual DateTime? ValidEndDate
		{
			get
			{
				if((this.bllObj != null) && (this.initvalidenddate == false))
				{
					this.initvalidenddate = true;
					this._validenddate = this.bllObj.ValidEndDate;
				}

				return _validenddate;
			}
			set
			{
				this._validenddate = value;
				this.initvalidenddate = true;
			}
		}
		private Boolean initvalidenddate = false;

		#endregion	// ValidEndDate

		#region NumberOfVisits

		/// <summary>
		/// Authorized visit count as int? with no range check, so zero, negative values and null
		/// all pass through unchanged.
		/// </summary>
		private int? _numberofvisits;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The authorized number of visits with the Referred To Provider.", Label ="# of Visits", MaxLength = 9, Required = false, Scale = 0)]
		public virtual int? NumberOfVisits
		{
			get
			{
				// The count is copied once. A later change to the business object's visit count is
				// not reflected after the first read.
				if((this.bllObj != null) && (this.initnumberofvisits == false))
				{
					this.initnumberofvisits = true;
					this._numberofvisits = this.bllObj.NumberOfVisits;
				}

				return _numberofvisits;
			}
			set
			{
				this._numberofvisits = value;
				this.initnumberofvisits = true;
			}
		}
		private Boolean initnumberofvisits = false;

		#endregion	// NumberOfVisits

		#region InsurancePlan

		/// <summary>
		/// Plan text held as a string with MaxLength 2000, not as a numeric key like the provider
		/// and patient fields.
		/// </summary>
		private string _insuranceplan;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Patient Plan that the Outbound Referral was generated for.", Label ="Patient Plan", MaxLength = 2000, Required = false, Scale = 0)]
		public virtual string InsurancePlan
		{
			get
			{
				if((this.bllObj != null) && (this.initinsuranceplan == false))
				{
					this.initinsuranceplan = true;
					this._insuranceplan = this.bllObj.InsurancePlan;
				}

				return _insuranceplan;
			}
			set
			{
				this._insuranceplan = value;
				this.initinsuranceplan = true;
			}
		}
		private Boolean initinsuranceplan = false;

		#endregion	// InsurancePlan

		#region PlanPolicyNumber

		/// <summary>
		/// Policy number kept as a string with MaxLength 40, so any leading zeros survive intact in
		/// the model.
		/// </summary>
		private string _planpolicynumber;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The Policy Number for the Insurance Plan selected.", Label ="Policy Number", MaxLength = 40, Required = false, Scale = 0)]
		public virtual string PlanPolicyNumber
		{
			get
			{
				if((this.bllObj != null) && (this.initplanpolicynumber == false))
				{
					this.initplanpolicynumber = true;
					this._planpolicynumber = this.bllObj.PlanPolicyNumber;
				}

				return _planpolicynumber;
			}
			set
			{
				this._planpolicynumber = value;
				this.initplanpolicynumber = true;
			}
		}
		private Boolean initplanpolicynumber = false;

		#endregion	// PlanPolicyNumber

		#region ActiveProblems

		/// <summary>
		/// Text describing active problems, MaxLength 2000, cached like every other string here.
		/// </summary>
		private string _activeproblems;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Description of Patient's Active Problems.", Label ="Active Problems", MaxLength = 2000, Required = false, Scale = 0)]
		public virtual string ActiveProblems
		{
			get
			{
				if((this.bllObj != null) && (this.initactiveproblems == false))
				{
					this.initactiveproblems = true;
					this._activeproblems = this.bllObj.ActiveProblems;
				}

				return _activeproblems;
			}
			set
			{
				this._activeproblems = value;
				this.initactiveproblems = true;
			}
		}
		private Boolean initactiveproblems = false;

		#endregion	// ActiveProblems

		#region OtherClinicalData

		/// <summary>
		/// Additional clinical text, MaxLength 2000. It is independent of ActiveProblems even
		/// though both describe the patient.
		/// </summary>
		private string _otherclinicaldata;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Other Clinical Data related to the Patient.", Label ="Other Clinical Data", MaxLength = 2000, Required = false, Scale = 0)]
		public virtual string OtherClinicalData
		{
			get
			{
				if((this.bllObj != null) && (this.initotherclinicaldata == false))
				{
					this.initotherclinicaldata = true;
					this._otherclinicaldata = this.bllObj.OtherClinicalData;
				}

				return _otherclinicaldata;
			}
			set
			{
				this._otherclinicaldata = value;
				this.initotherclinicaldata = true;
			}
		}
		private Boolean initotherclinicaldata = false;

		#endregion	// OtherClinicalData

		#region InjuryType

		/// <summary>
		/// Injury category text, MaxLength 200. This class does not tie it to InjuryDetail,
		/// InjuryDate or InjuryState.
		/// </summary>
		private string _injurytype;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="If the Referral is related to an injury, the type of injury.", Label ="Injury Type", MaxLength = 200, Required = false, Scale = 0)]
		public virtual string InjuryType
		{
			get
			{
				if((this.bllObj != null) && (this.initinjurytype == false))
				{
					this.initinjurytype = true;
					this._injurytype = this.bllObj.InjuryType;
				}

				return _injurytype;
			}
			set
			{
				this._injurytype = value;
				this.initinjurytype = true;
			}
		}
		private Boolean initinjurytype = false;

		#endregion	// InjuryType

		#region InjuryDetail

		/// <summary>
		/// Free-text injury details. Assigning this property does not affect the loaded state of
		/// the other injury fields.
		/// </summary>
		private string _injurydetail;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Details related to the injury.", Label ="Injury Detail", MaxLength = -1, Required = false, Scale = 0)]
		public virtual string InjuryDetail
		{
			get
			{
				if((this.bllObj != null) && (this.initinjurydetail == false))
				{
					this.initinjurydetail = true;
					this._injurydetail = this.bllObj.InjuryDetail;
				}

				return _injurydetail;
			}
			set
			{
				this._injurydetail = value;
				this.initinjurydetail = true;
			}
		}
		private Boolean initinjurydetail = false;

		#endregion	// InjuryDetail

		#region InjuryDate

		/// <summary>
		/// Injury date as DateTime?. It may be null even when InjuryType holds a value, since
		/// nothing here links the two.
		/// </summary>
		private DateTime? _injurydate;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTimeType, Hint ="The date of the injury.", Label ="Injury Date", MaxLength = -1, Required = false, Scale = 0)]
		public virtual DateTime? InjuryDate
		{
			get
			{
				if((this.bllObj != null) && (this.initinjurydate == false))
				{
					this.initinjurydate = true;
					this._injurydate = this.bllObj.InjuryDate;
				}

				return _injurydate;
			}
			set
			{
				this._injurydate = value;
				this.initinjurydate = true;
			}
		}
		private Boolean initinjurydate = false;

		#endregion	// InjuryDate

		#region InjuryState

		/// <summary>
		/// State of injury held as an int? key with MaxLength 9, not as text.
		/// </summary>
		private int? _injurystate;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The state in which the injury occurred.", Label ="Injury State", MaxLength = 9, Required = false, Scale = 0)]
		public virtual int? InjuryState
		{
			get
			{
				if((this.bllObj != null) && (this.initinjurystate == false))
				{
					this.initinjurystate = true;
					this._injurystate = this.bllObj.InjuryState;
				}

				return _injurystate;
			}
			set
			{
				this._injurystate = value;
				this.initinjurystate = true;
			}
		}
		private Boolean initinjurystate = false;

		#endregion	// InjuryState

		#region ProgressNotes

		/// <summary>
		/// Three-state flag: true, false, or null when unset. The metadata gives Required true and
		/// MaxLength 1, but a null still comes back from the getter when nothing supplied a value.
		/// </summary>
		private bool? _progressnotes;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if Progress Notes should be sent in conjunction with the Referral.", Label ="Progress Notes", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? ProgressNotes
		{
			get
			{
				// The bool? is copied as it stands. A false from the business object is cached
				// just like true, so false is not treated as "not loaded".
				if((this.bllObj != null) && (this.initprogressnotes == false))
				{
					this.initprogressnotes = true;
					this._progressnotes = this.bllObj.ProgressNotes;
				}

				return _progressnotes;
			}
			set
			{
				this._progressnotes = value;
				this.initprogressnotes = true;
			}
		}
		private Boolean initprogressnotes = false;

		#endregion	// ProgressNotes

		#region ProblemList

		/// <summary>
		/// Problem-list flag, a bool? cached on first read. It is separate from ActiveProblems,
		/// which holds text.
		/// </summary>
		private bool? _problemlist;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Patient's Problem List should be sent in conjunction with the Referral.", Label ="Problem List", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? ProblemList
		{
			get
			{
				if((this.bllObj != null) && (this.initproblemlist == false))
				{
					this.initproblemlist = true;
					this._problemlist = this.bllObj.ProblemList;
				}

				return _problemlist;
			}
			set
			{
				this._problemlist = value;
				this.initproblemlist = true;
			}
		}
		private Boolean initproblemlist = false;

		#endregion	// ProblemList

		#region XrayCopies

		/// <summary>
		/// Flag for sending X-ray copies. It follows the same three-state, copy-once behaviour as
		/// ProgressNotes.
		/// </summary>
		private bool? _xraycopies;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if any Xray Copies should be sent in conjunction with the Referral.", Label ="Xray Copies", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? XrayCopies
		{
			get
			{
				if((this.bllObj != null) && (this.initxraycopies == false))
				{
					this.initxraycopies = true;
					this._xraycopies = this.bllObj.XrayCopies;
				}

				return _xraycopies;
			}
			set
			{
				this._xraycopies = value;
				this.initxraycopies = true;
			}
		}
		private Boolean initxraycopies = false;

		#endregion	// XrayCopies

		#region RadiologyReports

		/// <summary>
		/// Flag for sending radiology reports, cached and assigned independently of XrayCopies.
		/// </summary>
		private bool? _radiologyreports;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if Radiology Reports should be sent in conjunction with the Referral.", Label ="Radiology Reports", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? RadiologyReports
		{
			get
			{
				if((this.bllObj != null) && (this.initradiologyreports == false))
				{
					this.initradiologyreports = true;
					this._radiologyreports = this.bllObj.RadiologyReports;
				}

				return _radiologyreports;
			}
			set
			{
				this._radiologyreports = value;
				this.initradiologyreports = true;
			}
		}
		private Boolean initradiologyreports = false;

		#endregion	// RadiologyReports

		#region LaboratoryResults

		/// <summary>
		/// Flag for laboratory results, Required true in its metadata, with the usual copy-once
		/// getter.
		/// </summary>
		private bool? _laboratoryresults;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if Laboratory Reports should be sent in conjunction with the Referral.", Label ="Laboratory Results", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? LaboratoryResults
		{
			get
			{
				if((this.bllObj != null) && (this.initlaboratoryresults == false))
				{
					this.initlaboratoryresults = true;
					this._laboratoryresults = this.bllObj.LaboratoryResults;
				}

				return _laboratoryresults;
			}
			set
			{
				this._laboratoryresults = value;
				this.initlaboratoryresults = true;
			}
		}
		private Boolean initlaboratoryresults = false;

		#endregion	// LaboratoryResults

		#region DrugLists

		/// <summary>
		/// Drug-list indicator held as bool?, although its hint text speaks of a list; the stored
		/// value is only a flag.
		/// </summary>
		private bool? _druglists;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="List of Drugs related to a Patient that should be sent with the Outbound Referral.", Label ="Drug Lists", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? DrugLists
		{
			get
			{
				if((this.bllObj != null) && (this.initdruglists == false))
				{
					this.initdruglists = true;
					this._druglists = this.bllObj.DrugLists;
				}

				return _druglists;
			}
			set
			{
				this._druglists = value;
				this.initdruglists = true;
			}
		}
		private Boolean initdruglists = false;

		#endregion	// DrugLists

		#region OtherRecords

		/// <summary>
		/// Free-text description of extra records to send. It is cached independently of the
		/// RecordStartDate and RecordEndDate range.
		/// </summary>
		private string _otherrecords;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Details related to any additional records that should be sent in conjunction with the Referral.", Label ="Other Records", MaxLength = -1, Required = false, Scale = 0)]
		public virtual string OtherRecords
		{
			get
			{
				if((this.bllObj != null) && (this.initotherrecords == false))
				{
					this.initotherrecords = true;
					this._otherrecords = this.bllObj.OtherRecords;
				}

				return _otherrecords;
			}
			set
			{
				this._otherrecords = value;
				this.initotherrecords = true;
			}
		}
		private Boolean initotherrecords = false;

		#endregion	// OtherRecords

		#region RecordStartDate

		/// <summary>
		/// Start of the range for extra records. Nothing here requires it to fall before
		/// RecordEndDate.
		/// </summary>
		private DateTime? _recordstartdate;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTimeType, Hint ="The Start Date for any additional records that should be sent in conjunction with the Referral.", Label ="Record Start Date", MaxLength = -1, Required = false, Scale = 0)]
		public virtual DateTime? RecordStartDate
		{
			get
			{
				if((this.bllObj != null) && (this.initrecordstartdate == false))
				{
					this.initrecordstartdate = true;
					this._recordstartdate = this.bllObj.RecordStartDate;
				}

				return _recordstartdate;
			}
			set
			{
				this._recordstartdate = value;
				this.initrecordstartdate = true;
			}
		}
		private Boolean initrecordstartdate = false;

		#endregion	// RecordStartDate

		#region RecordEndDate

		private DateTime? _recordenddate;
		/// <summary>
		/// End of the extra-records range. This DateTime? is cached and assigned like the other
		/// dates, and its metadata type does not change how the getter behaves.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="The End Date for any additional records that should be sent in conjunction with the Referral.", Label ="Record End Date", MaxLength = -1, Required = false, Scale = 0)]
		public virtual DateTime? RecordEndDate
		{
			get
			{
				if((this.bllObj != null) && (this.initrecordenddate == false))
				{
					this.initrecordenddate = true;
					this._recordenddate = this.bllObj.RecordEndDate;
				}

				return _recordenddate;
			}
			set
			{
				this._recordenddate = value;
				this.initrecordenddate = true;
			}
		}
		private Boolean initrecordenddate = false;

		#endregion	// RecordEndDate

		#region CallAfterVisit

		/// <summary>
		/// Patient call-back flag, bool? with Required true and MaxLength 1 like the other
		/// instruction flags.
		/// </summary>
		private bool? _callaftervisit;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Patient should call following the visit with the Referred To Provider.", Label ="Call After Visit", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? CallAfterVisit
		{
			get
			{
				if((this.bllObj != null) && (this.initcallaftervisit == false))
				{
					this.initcallaftervisit = true;
					this._callaftervisit = this.bllObj.CallAfterVisit;
				}

				return _callaftervisit;
			}
			set
			{
				this._callaftervisit = value;
				this.initcallaftervisit = true;
			}
		}
		private Boolean initcallaftervisit = false;

		#endregion	// CallAfterVisit

		#region SendPeriodicReports

		/// <summary>
		/// Periodic-report flag. It is stored separately from SendWrittenReport, so both can be
		/// true at the same time.
		/// </summary>
		private bool? _sendperiodicreports;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Referred To Provider should Send Periodic Reports to the Referring Provider.", Label ="Send Periodic Reports", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? SendPeriodicReports
		{
			get
			{
				if((this.bllObj != null) && (this.initsendperiodicreports == false))
				{
					this.initsendperiodicreports = true;
					this._sendperiodicreports = this.bllObj.SendPeriodicReports;
				}

				return _sendperiodicreports;
			}
			set
			{
				this._sendperiodicreports = value;
				this.initsendperiodicreports = true;
			}
		}
		private Boolean initsendperiodicreports = false;

		#endregion	// SendPeriodicReports

		#region SendWrittenReport

		/// <summary>
		/// Written-report flag, cached on first read and stuck once set, like every property here.
		/// </summary>
		private bool? _sendwrittenreport;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Referred To Provider should Send a Written Report to the Referring Provider.", Label ="Send Written Report", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? SendWrittenReport
		{
			get
			{
				if((this.bllObj != null) && (this.initsendwrittenreport == false))
				{
					this.initsendwrittenreport = true;
					this._sendwrittenreport = this.bllObj.SendWrittenReport;
				}

				return _sendwrittenreport;
			}
			set
			{
				this._sendwrittenreport = value;
				this.initsendwrittenreport = true;
			}
		}
		private Boolean initsendwrittenreport = false;

		#endregion	// SendWrittenReport

		#region SeeNurseToSchedule

		/// <summary>
		/// See-nurse flag. This class does not check it against ScheduleOwnVisit, so both may be
		/// true or both false.
		/// </summary>
		private bool? _seenursetoschedule;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Patient should see a Nurse to schedule the appointment with the Referred To Provider.", Label ="See Nurse to Schedule", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? SeeNurseToSchedule
		{
			get
			{
				if((this.bllObj != null) && (this.initseenursetoschedule == false))
				{
					this.initseenursetoschedule = true;
					this._seenursetoschedule = this.bllObj.SeeNurseToSchedule;
				}

				return _seenursetoschedule;
			}
			set
			{
				this._seenursetoschedule = value;
				this.initseenursetoschedule = true;
			}
		}
		private Boolean initseenursetoschedule = false;

		#endregion	// SeeNurseToSchedule

		#region ScheduleOwnVisit

		/// <summary>
		/// Self-scheduling flag, independent of SeeNurseToSchedule and of ScheduledApptDate.
		/// </summary>
		private bool? _scheduleownvisit;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Patient should schedule their own appointment with the Referred To Provider.", Label ="Schedule Own Visit", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? ScheduleOwnVisit
		{
			get
			{
				if((this.bllObj != null) && (this.initscheduleownvisit == false))
				{
					this.initscheduleownvisit = true;
					this._scheduleownvisit = this.bllObj.ScheduleOwnVisit;
				}

				return _scheduleownvisit;
			}
			set
			{
				this._scheduleownvisit = value;
				this.initscheduleownvisit = true;
			}
		}
		private Boolean initscheduleownvisit = false;

		#endregion	// ScheduleOwnVisit

		#region FollowUpDate

		/// <summary>
		/// Follow-up date as DateTime?, Required false. Null means no follow-up date has been
		/// supplied.
		/// </summary>
		private DateTime? _followupdate;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.DateTimeType, Hint ="The date that follow up should be done related to the Outbound Referral.", Label ="Follow Up Date", MaxLength = -1, Required = false, Scale = 0)]
		public virtual DateTime? FollowUpDate
		{
			get
			{
				if((this.bllObj != null) && (this.initfollowupdate == false))
				{
					this.initfollowupdate = true;
					this._followupdate = this.bllObj.FollowUpDate;
				}

				return _followupdate;
			}
			set
			{
				this._followupdate = value;
				this.initfollowupdate = true;
			}
		}
		private Boolean initfollowupdate = false;

		#endregion	// FollowUpDate

		#region DeclinedToFollowup

		/// <summary>
		/// Declined-to-follow-up flag, marked Required true. Its hint string ends with a trailing
		/// space, which is kept as written in the attribute.
		/// </summary>
		private bool? _declinedtofollowup;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Patient has Declined to Follow-up on the Referral. ", Label ="Declined to Followup", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? DeclinedToFollowup
		{
			get
			{
				if((this.bllObj != null) && (this.initdeclinedtofollowup == false))
				{
					this.initdeclinedtofollowup = true;
					this._declinedtofollowup = this.bllObj.DeclinedToFollowup;
				}

				return _declinedtofollowup;
			}
			set
			{
				this._declinedtofollowup = value;
				this.initdeclinedtofollowup = true;
			}
		}
		private Boolean initdeclinedtofollowup = false;

		#endregion	// DeclinedToFollowup

		#region KeptAppointment

		/// <summary>
		/// Kept-appointment flag, marked Required false unlike most of the instruction flags above,
		/// so null is an expected state.
		/// </summary>
		private bool? _keptappointment;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Patient kept the appointment with the Referred To Provider.", Label ="Kept Appointment", MaxLength = 1, Required = false, Scale = 0)]
		public virtual bool? KeptAppointment
		{
			get
			{
				if((this.bllObj != null) && (this.initkeptappointment == false))
				{
					this.initkeptappointment = true;
					this._keptappointment = this.bllObj.KeptAppointment;
				}

				return _keptappointment;
			}
			set
			{
				this._keptappointment = value;
				this.initkeptappointment = true;
			}
		}
		private Boolean initkeptappointment = false;

		#endregion	// KeptAppointment

		#region ReceivedResponse

		/// <summary>
		/// Received-response flag, also Required false, cached on first read like the others.
		/// </summary>
		private bool? _receivedresponse;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if a Response was received from the Referred To Provider.", Label ="Received Response", MaxLength = 1, Required = false, Scale = 0)]
		public virtual bool? ReceivedResponse
		{
			get
			{
				if((this.bllObj != null) && (this.initreceivedresponse == false))
				{
					this.initreceivedresponse = true;
					this._receivedresponse = this.bllObj.ReceivedResponse;
				}

				return _receivedresponse;
			}
			set
			{
				this._receivedresponse = value;
				this.initreceivedresponse = true;
			}
		}
		private Boolean initreceivedresponse = false;

		#endregion	// ReceivedResponse

		#region FlagForTracking

		/// <summary>
		/// Tracking flag. Setting it does not touch TrackingComments or any of the follow-up
		/// fields.
		/// </summary>
		private bool? _flagfortracking;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Outbound Referral should be tracked.", Label ="Flag for Tracking", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? FlagForTracking
		{
			get
			{
				if((this.bllObj != null) && (this.initflagfortracking == false))
				{
					this.initflagfortracking = true;
					this._flagfortracking = this.bllObj.FlagForTracking;
				}

				return _flagfortracking;
			}
			set
			{
				this._flagfortracking = value;
				this.initflagfortracking = true;
			}
		}
		private Boolean initflagfortracking = false;

		#endregion	// FlagForTracking

		#region TrackingComments

		/// <summary>
		/// Tracking comment text, cached independently of FlagForTracking.
		/// </summary>
		private string _trackingcomments;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="General Tracking Comments related to the Outbound Referral.", Label ="Tracking Comments", MaxLength = -1, Required = false, Scale = 0)]
		public virtual string TrackingComments
		{
			get
			{
				if((this.bllObj != null) && (this.inittrackingcomments == false))
				{
					this.inittrackingcomments = true;
					this._trackingcomments = this.bllObj.TrackingComments;
				}

				return _trackingcomments;
			}
			set
			{
				this._trackingcomments = value;
				this.inittrackingcomments = true;
			}
		}
		private Boolean inittrackingcomments = false;

		#endregion	// TrackingComments

		#region Active

		/// <summary>
		/// Active flag held as bool?. This class takes no action on it and only stores and returns
		/// the value.
		/// </summary>
		private bool? _active;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if the Outbound Referral is active.", Label ="Active", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? Active
		{
			get
			{
				if((this.bllObj != null) && (this.initactive == false))
				{
					this.initactive = true;
					this._active = this.bllObj.Active;
				}

				return _active;
			}
			set
			{
				this._active = value;
				this.initactive = true;
			}
		}
		private Boolean initactive = false;

		#endregion	// Active

		#region Restricted

		/// <summary>
		/// Restricted flag, stored and returned as it is. No access check based on it is made
		/// anywhere in this class.
		/// </summary>
		private bool? _restricted;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="Indicates if access to the Outbound Referral is restricted", Label ="Restricted", MaxLength = 1, Required = true, Scale = 0)]
		public virtual bool? Restricted
		{
			get
			{
				if((this.bllObj != null) && (this.initrestricted == false))
				{
					this.initrestricted = true;
					this._restricted = this.bllObj.Restricted;
				}

				return _restricted;
			}
			set
			{
				this._restricted = value;
				this.initrestricted = true;
			}
		}
		private Boolean initrestricted = false;

		#endregion	// Restricted

		#region CreateUser

		/// <summary>
		/// The audit fields start here and have empty hints. They remain settable, so a caller can
		/// overwrite values copied from the business object, and the overwrite then hides the
		/// business object's value.
		/// </summary>
		private string _createuser;
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="", Label ="Create User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string CreateUser
		{
			get
			{
				if((this.bllObj != null) && (this.initcreateuser == false))
				{
					this.initcreateuser = true;
					this._createuser = this.bllObj.CreateUser;
				}

				return _createuser;
			}
			set
			{
				this._createuser = value;
				this.initcreateuser = true;
			}
		}
		private Boolean initcreateuser = false;

		#endregion	// CreateUser

		#region CreateDate

		private DateTime? _createdate;
		/// <summary>
		/// Creation timestamp as DateTime?, with MaxLength 0 in its metadata, as on the other audit
		/// dates.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="", Label ="Create Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? CreateDate
		{
			get
			{
				if((this.bllObj != null) && (this.initcreatedate == false))
				{
					this.initcreatedate = true;
					this._createdate = this.bllObj.CreateDate;
				}

				return _createdate;
			}
			set
			{
				this._createdate = value;
				this.initcreatedate = true;
			}
		}
		private Boolean initcreatedate = false;

		#endregion	// CreateDate

		#region UpdateUser

		private string _updateuser;
		/// <summary>
		/// User who last updated the record, a string with MaxLength 60, cached like CreateUser.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="", Label ="Update User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string UpdateUser
		{
			get
			{
				if((this.bllObj != null) && (this.initupdateuser == false))
				{
					this.initupdateuser = true;
					this._updateuser = this.bllObj.UpdateUser;
				}

				return _updateuser;
			}
			set
			{
				this._updateuser = value;
				this.initupdateuser = true;
			}
		}
		private Boolean initupdateuser = false;

		#endregion	// UpdateUser

		#region UpdateDate

		private DateTime? _updatedate;
		/// <summary>
		/// Last-update timestamp. Once read, it does not follow later changes made to the business
		/// object.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="", Label ="Update Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? UpdateDate
		{
			get
			{
				if((this.bllObj != null) && (this.initupdatedate == false))
				{
					this.initupdatedate = true;
					this._updatedate = this.bllObj.UpdateDate;
				}

				return _updatedate;
			}
			set
			{
				this._updatedate = value;
				this.initupdatedate = true;
			}
		}
		private Boolean initupdatedate = false;

		#endregion	// UpdateDate

		#region DeleteUser

		private string _deleteuser;
		/// <summary>
		/// User who deleted the record. Null when the business object has none or when no value has
		/// been assigned.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="", Label ="Delete User", MaxLength = 60, Required = false, Scale = 0)]
		public virtual string DeleteUser
		{
			get
			{
				if((this.bllObj != null) && (this.initdeleteuser == false))
				{
					this.initdeleteuser = true;
					this._deleteuser = this.bllObj.DeleteUser;
				}

				return _deleteuser;
			}
			set
			{
				this._deleteuser = value;
				this.initdeleteuser = true;
			}
		}
		private Boolean initdeleteuser = false;

		#endregion	// DeleteUser

		#region DeleteDate

		private DateTime? _deletedate;
		/// <summary>
		/// Deletion timestamp. Like every property, it is cached on first read and replaced only by
		/// an assignment.
		/// </summary>
		[PropertyDescription(LogicalFieldType = LogicalFieldType.NumericKey, Hint ="", Label ="Delete Date", MaxLength = 0, Required = false, Scale = 0)]
		public virtual DateTime? DeleteDate
		{
			get
			{
				if((this.bllObj != null) && (this.initdeletedate == false))
				{
					this.initdeletedate = true;
					this._deletedate = this.bllObj.DeleteDate;
				}

				return _deletedate;
			}
			set
			{
				this._deletedate = value;
				this.initdeletedate = true;
			}
		}
		private Boolean initdeletedate = false;

		#endregion	// DeleteDate
		#endregion	// Properties (Generated Code)

		#region Constructors (Generated Code)

		/// <summary>
        /// Default constructor, does nothing.
        /// </summary>
        protected ReferralOutboundModelBase() : base()
        {
        }
		
		/// <summary>
		/// This constructor is used to create the model with the BLL Object already instantiated (generally
		/// by the business logic itself via conversion).
		/// </summary>
		/// <param name="bllObj">An already existing BLL object that should populate the model.</param>
		protected ReferralOutboundModelBase(ReferralOutboundBLL bllObj) : base(bllObj)
		{
			// Keeps a reference to the business object so that the getters can copy from it. The
			// same object is also passed to the base constructor, and this is the only place
			// bllObj receives a value.
			this.bllObj = bllObj;
		}
		
        #endregion	// Constructors (Generated code)
		
        #region Properties related to entity's unique number

		/// <summary>
		/// Goes through the ReferralOutboundId getter, so reading it can trigger that property's
		/// first copy from the business object. It returns null for a model with no business object
		/// and no assigned id, and it follows any value assigned to ReferralOutboundId.
		/// </summary>
		public override int? UniqueNumber { get { return this.ReferralOutboundId; } }

		#endregion
    }
}
