/*
 * Holds the editable values of an outbound referral in nullable backing fields behind virtual
 * properties. Each setter compares the incoming value with the stored one and returns early when
 * they are equal; otherwise it stores the value and then passes the new value and the property
 * name to the inherited OnPropertyChanged. DataAnnotations attributes carry the validation rules.
 * Required rejects only null on the nullable properties, and MaxLength caps the length of some
 * strings. PropertyDescription and DisplayName attach labels, hints and field metadata that the
 * setters never read, and the diagnosis list is a plain auto-property with no change call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// Inherits OnPropertyChanged from ModelBase, and every setter calls it. No constructor is
	/// declared, so a new instance starts with every backing field null, and Diagnoses is the only
	/// property that holds an object, an empty list.
	/// </summary>
	public class AddReferralOutboundModelBase : ModelBase
	{
		/// <summary>
		/// There is one backing field per property below, and none has an initializer, so each
		/// starts null. A model created with new therefore fails every Required check until those
		/// properties are assigned.
		/// </summary>
		private int? _encounterId;
		private bool? _updateEncounterNote;
		private int? _encounterNoteId;
		/// <summary>
		/// The row version is kept as text, so it is compared by contents rather than by reference
		/// like the other strings.
		/// </summary>
		private string _encounterNoteRowVersion;
		private DateTime? _dateIssued;
		private DateTime? _scheduledApptDate;
		private int? _referredByProvider;
		private int? _referredToProvider;
		private string _urgency;
		private string _scope;
		private string _note;
		private ReferralTransport? _transportType;
		private DateTime? _validStartDate;
		private DateTime? _validEndDate;
		private int? _numberOfVisits;
		private string _insurancePlan;
		private string _planPolicyNumber;
		private string _activeProblems;
		private string _otherClinicalData;
		private string _injuryType;
		private string _injuryDetail;
		private DateTime? _injuryDate;
		private int? _injuryState;
		private bool? _progressNotes;
		private bool? _problemList;
		private bool? _xrayCopies;
		private bool? _radiologyReports;
		private bool? _laboratoryResults;
		private bool? _drugLists;
		private string _otherRecords;
		private DateTime? _recordStartDate;
		private DateTime? _recordEndDate;
		private bool? _callAfterVisit;
		private bool? _sendPeriodicReports;
		private bool? _sendWrittenReport;
		private bool? _seeNurseToSchedule;
		private bool? _scheduleOwnVisit;
		private DateTime? _followUpDate;
		private bool? _declinedToFollowup;
		private bool? _keptAppointment;
		private bool? _receivedResponse;
		private bool? _flagForTracking;
		private string _trackingComments;
		private bool? _active;
		private bool? _restricted;

		/// <summary>
		/// Required on an int? fails only when the value is null. For example, EncounterId = 0
		/// validates, while an EncounterId that was never set reports "Encounter ID is required".
		/// No range check exists here.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = "", Hint = "The Encounter that the Outbound Referral is associated with.", ParentTable = "")]
		[DisplayName("Encounter ID")]        [Required(ErrorMessage = "Encounter ID is required")]
		public virtual int? EncounterId
		{
			get
			{
				return _encounterId;
			}
			set
			{
				// With lifted int? equality, null == null is true, so assigning null to an unset
				// field does nothing. Changing null to 5, or 5 to null, compares false and goes on
				// to store and notify.
				if (value == _encounterId) return;
				_encounterId = value;
				// The field is updated before this call, so a handler that reads EncounterId back
				// sees the new value. nameof keeps the reported name in step if the property is
				// renamed.
				OnPropertyChanged(value, nameof(EncounterId));
			}
		}

		/// <summary>
		/// For a bool?, both false and true satisfy Required, and only null fails. A flag must be
		/// set to false explicitly, not left unset, before the model validates.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Update Encounter Note")]        [Required(ErrorMessage = "Update Encounter Note is required")]
		public virtual bool? UpdateEncounterNote
		{
			get
			{
				return _updateEncounterNote;
			}
			set
			{
				if (value == _updateEncounterNote) return;
				_updateEncounterNote = value;
				OnPropertyChanged(value, nameof(UpdateEncounterNote));
			}
		}

		/// <summary>
		/// This property is optional, so null is valid. Nothing here ties it to
		/// UpdateEncounterNote: setting one neither sets nor clears the other.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note Id")]
		public virtual int? EncounterNoteId
		{
			get
			{
				return _encounterNoteId;
			}
			set
			{
				if (value == _encounterNoteId) return;
				_encounterNoteId = value;
				OnPropertyChanged(value, nameof(EncounterNoteId));
			}
		}

		/// <summary>
		/// It has no MaxLength attribute, so validation accepts a value of any length.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Encounter Note Row Version")]
		public virtual string EncounterNoteRowVersion
		{
			get
			{
				return _encounterNoteRowVersion;
			}
			set
			{
				// String == compares contents ordinally and treats null and "" as different.
				// Changing null to "" therefore stores the empty string and notifies, while
				// assigning a different instance with the same text does not.
				if (value == _encounterNoteRowVersion) return;
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value, nameof(EncounterNoteRowVersion));
			}
		}

		/// <summary>
		/// Any non-null DateTime passes Required, including DateTime.MinValue. The DateOnly tag is
		/// metadata only: the setter keeps whatever time part it is given.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Date Issued", Description = "", Hint = "The date that the Outbound Referral was issued.", ParentTable = "")]
		[DisplayName("Date Issued")]        [Required(ErrorMessage = "Date Issued is required")]
		public virtual DateTime? DateIssued
		{
			get
			{
				return _dateIssued;
			}
			set
			{
				// DateTime equality compares ticks and ignores Kind. A value marked Utc assigned
				// over one marked Local with the same ticks counts as unchanged, so the stored
				// Kind is kept and nothing is notified.
				if (value == _dateIssued) return;
				_dateIssued = value;
				OnPropertyChanged(value, nameof(DateIssued));
			}
		}

		/// <summary>
		/// This date is tagged DateTime in its metadata, unlike the DateOnly dates, but the setter
		/// treats both kinds the same and stores the full value.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Scheduled Appointment Date", Description = "", Hint = "The date that the Appointment was scheduled with the Referred To provider.", ParentTable = "")]
		[DisplayName("Scheduled Appointment Date")]
		public virtual DateTime? ScheduledApptDate
		{
			get
			{
				return _scheduledApptDate;
			}
			set
			{
				if (value == _scheduledApptDate) return;
				_scheduledApptDate = value;
				OnPropertyChanged(value, nameof(ScheduledApptDate));
			}
		}

		/// <summary>
		/// The provider is held as an int id, and Required rejects only null. Nothing here compares
		/// it with ReferredToProvider, so both may hold the same id.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referred By", Description = "", Hint = "The Provider that referred the Patient to an Outside Provider.", ParentTable = "")]
		[DisplayName("Referred By")]        [Required(ErrorMessage = "Referred By is required")]
		public virtual int? ReferredByProvider
		{
			get
			{
				return _referredByProvider;
			}
			set
			{
				if (value == _referredByProvider) return;
				_referredByProvider = value;
				OnPropertyChanged(value, nameof(ReferredByProvider));
			}
		}

		/// <summary>
		/// Like ReferredByProvider, this is a required int id. Zero or any other non-null number
		/// passes validation.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referred To", Description = "", Hint = "The Outside Provider that the Patient was Referred to.", ParentTable = "")]
		[DisplayName("Referred To")]        [Required(ErrorMessage = "Referred To is required")]
		public virtual int? ReferredToProvider
		{
			get
			{
				return _referredToProvider;
			}
			set
			{
				// Changing the referred-to id notifies only for this property; it does not touch
				// ReferredByProvider.
				if (value == _referredToProvider) return;
				_referredToProvider = value;
				OnPropertyChanged(value, nameof(ReferredToProvider));
			}
		}

		/// <summary>
		/// MaxLengthAttribute counts characters and passes null. A null Urgency is valid, a
		/// 200-character one passes, and a 201-character one fails with the message given.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Urgency", Description = "", Hint = "The Urgency of the Referral or how quickly the Patient should be seen.", ParentTable = "")]
		[DisplayName("Urgency")]
		[MaxLength(200, ErrorMessage = "Urgency exceeds maximum length of 200")]
		public virtual string Urgency
		{
			get
			{
				return _urgency;
			}
			set
			{
				// The setter stores strings of any length; the 200 cap is applied only when
				// validation runs.
				if (value == _urgency) return;
				_urgency = value;
				OnPropertyChanged(value, nameof(Urgency));
			}
		}

		/// <summary>
		/// Scope has the same 200-character cap as Urgency, and it is enforced only by validation,
		/// not when the value is assigned.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Scope", Description = "", Hint = "The Scope of the Referral.  The services that are being authorized by the Referral.", ParentTable = "")]
		[DisplayName("Scope")]
		[MaxLength(200, ErrorMessage = "Scope exceeds maximum length of 200")]
		public virtual string Scope
		{
			get
			{
				return _scope;
			}
			set
			{
				if (value == _scope) return;
				_scope = value;
				OnPropertyChanged(value, nameof(Scope));
			}
		}

		/// <summary>
		/// With no length or Required attribute, validation accepts any Note, including null or an
		/// empty string.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = "A general note related to the Referral.", ParentTable = "")]
		[DisplayName("Note")]
		public virtual string Note
		{
			get
			{
				return _note;
			}
			set
			{
				// Changing the note from "" to null still counts as a change and notifies, because
				// the two compare unequal.
				if (value == _note) return;
				_note = value;
				OnPropertyChanged(value, nameof(Note));
			}
		}

		/// <summary>
		/// This property is optional, so null passes validation. The setter uses the same
		/// early-return comparison before storing.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Transport Type", Description = "", Hint = "The method that the Referral is being provided to the Referred to the Provider.", ParentTable = "")]
		[DisplayName("Transport Type")]
		public virtual ReferralTransport? TransportType
		{
			get
			{
				return _transportType;
			}
			set
			{
				if (value == _transportType) return;
				_transportType = value;
				OnPropertyChanged(value, nameof(TransportType));
			}
		}

		/// <summary>
		/// Start and end are separate properties. Setting one neither checks nor adjusts the other,
		/// so any pair is stored as given, including an end earlier than the start.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Valid Start Date", Description = "", Hint = "The date that the Referral is valid from.", ParentTable = "")]
		[DisplayName("Valid Start Date")]
		public virtual DateTime? ValidStartDate
		{
			get
			{
				return _validStartDate;
			}
			set
			{
				if (value == _validStartDate) return;
				_validStartDate = value;
				OnPropertyChanged(value, nameof(ValidStartDate));
			}
		}

		/// <summary>
		/// This is the end of the validity span. Its only link to ValidStartDate is the shared
		/// DateOnly metadata tag.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Valid End Date", Description = "", Hint = "The date that the Referral is valid to.", ParentTable = "")]
		[DisplayName("Valid End Date")]
		public virtual DateTime? ValidEndDate
		{
			get
			{
				return _validEndDate;
			}
			set
			{
				if (value == _validEndDate) return;
				_validEndDate = value;
				OnPropertyChanged(value, nameof(ValidEndDate));
			}
		}

		/// <summary>
		/// No range attribute is present, so validation here accepts 0 or a negative count. Only
		/// the int type bounds the value.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "# of Visits", Description = "", Hint = "The authorized number of visits with the Referred To Provider.", ParentTable = "")]
		[DisplayName("# of Visits")]
		public virtual int? NumberOfVisits
		{
			get
			{
				return _numberOfVisits;
			}
			set
			{
				if (value == _numberOfVisits) return;
				_numberOfVisits = value;
				OnPropertyChanged(value, nameof(NumberOfVisits));
			}
		}

		/// <summary>
		/// The property is named InsurancePlan, but DisplayName and Label both read "Patient Plan".
		/// Code refers to it by the property name, while users see the label.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan", Description = "", Hint = "The Patient Plan that the Outbound Referral was generated for.", ParentTable = "")]
		[DisplayName("Patient Plan")]
		[MaxLength(2000, ErrorMessage = "Patient Plan exceeds maximum length of 2000")]
		public virtual string InsurancePlan
		{
			get
			{
				return _insurancePlan;
			}
			set
			{
				// A 2000-character value passes validation and a 2001-character one fails, but the
				// setter accepts either and notifies.
				if (value == _insurancePlan) return;
				_insurancePlan = value;
				OnPropertyChanged(value, nameof(InsurancePlan));
			}
		}

		/// <summary>
		/// Policy numbers are capped at 40 characters: 40 passes and 41 fails. A null policy number
		/// passes, since MaxLength skips null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Policy Number", Description = "", Hint = "The Policy Number for the Insurance Plan selected.", ParentTable = "")]
		[DisplayName("Policy Number")]
		[MaxLength(40, ErrorMessage = "Policy Number exceeds maximum length of 40")]
		public virtual string PlanPolicyNumber
		{
			get
			{
				return _planPolicyNumber;
			}
			set
			{
				if (value == _planPolicyNumber) return;
				_planPolicyNumber = value;
				OnPropertyChanged(value, nameof(PlanPolicyNumber));
			}
		}

		/// <summary>
		/// This is free text capped at 2000 characters. The cap is applied when the model is
		/// validated, not when the value is set.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active Problems", Description = "", Hint = "Description of Patient's Active Problems.", ParentTable = "")]
		[DisplayName("Active Problems")]
		[MaxLength(2000, ErrorMessage = "Active Problems exceeds maximum length of 2000")]
		public virtual string ActiveProblems
		{
			get
			{
				return _activeProblems;
			}
			set
			{
				if (value == _activeProblems) return;
				_activeProblems = value;
				OnPropertyChanged(value, nameof(ActiveProblems));
			}
		}

		/// <summary>
		/// It shares the 2000-character cap with ActiveProblems and InsurancePlan, and each field
		/// is checked on its own.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Other Clinical Data", Description = "", Hint = "Other Clinical Data related to the Patient.", ParentTable = "")]
		[DisplayName("Other Clinical Data")]
		[MaxLength(2000, ErrorMessage = "Other Clinical Data exceeds maximum length of 2000")]
		public virtual string OtherClinicalData
		{
			get
			{
				return _otherClinicalData;
			}
			set
			{
				if (value == _otherClinicalData) return;
				_otherClinicalData = value;
				OnPropertyChanged(value, nameof(OtherClinicalData));
			}
		}

		/// <summary>
		/// The injury fields are all optional, so a referral with no injury validates with every
		/// one of them null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Type", Description = "", Hint = "If the Referral is related to an injury, the type of injury.", ParentTable = "")]
		[DisplayName("Injury Type")]
		[MaxLength(200, ErrorMessage = "Injury Type exceeds maximum length of 200")]
		public virtual string InjuryType
		{
			get
			{
				return _injuryType;
			}
			set
			{
				if (value == _injuryType) return;
				_injuryType = value;
				OnPropertyChanged(value, nameof(InjuryType));
			}
		}

		/// <summary>
		/// Injury details carry no length attribute, so validation accepts text of any length.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Detail", Description = "", Hint = "Details related to the injury.", ParentTable = "")]
		[DisplayName("Injury Detail")]
		public virtual string InjuryDetail
		{
			get
			{
				return _injuryDetail;
			}
			set
			{
				if (value == _injuryDetail) return;
				_injuryDetail = value;
				OnPropertyChanged(value, nameof(InjuryDetail));
			}
		}

		/// <summary>
		/// The date is stored independently of InjuryType and InjuryDetail. A date may be set while
		/// the other injury fields stay null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Injury Date", Description = "", Hint = "The date of the injury.", ParentTable = "")]
		[DisplayName("Injury Date")]
		public virtual DateTime? InjuryDate
		{
			get
			{
				return _injuryDate;
			}
			set
			{
				if (value == _injuryDate) return;
				_injuryDate = value;
				OnPropertyChanged(value, nameof(InjuryDate));
			}
		}

		/// <summary>
		/// It is held as an int, and no attribute restricts which numbers validation accepts.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury State", Description = "", Hint = "The state in which the injury occurred.", ParentTable = "")]
		[DisplayName("Injury State")]
		public virtual int? InjuryState
		{
			get
			{
				return _injuryState;
			}
			set
			{
				if (value == _injuryState) return;
				_injuryState = value;
				OnPropertyChanged(value, nameof(InjuryState));
			}
		}

		/// <summary>
		/// The record flags from here through DrugLists are required bool? values. Each must be set
		/// to true or false before validation passes, and they are independent of one another.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Progress Notes", Description = "", Hint = "Indicates if Progress Notes should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Progress Notes")]        [Required(ErrorMessage = "Progress Notes is required")]
		public virtual bool? ProgressNotes
		{
			get
			{
				return _progressNotes;
			}
			set
			{
				// false replacing null compares unequal, so setting a fresh flag to false still
				// notifies. Setting false a second time returns early.
				if (value == _progressNotes) return;
				_progressNotes = value;
				OnPropertyChanged(value, nameof(ProgressNotes));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Problem List", Description = "", Hint = "Indicates if the Patient's Problem List should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Problem List")]        [Required(ErrorMessage = "Problem List is required")]
		public virtual bool? ProblemList
		{
			get
			{
				return _problemList;
			}
			set
			{
				if (value == _problemList) return;
				_problemList = value;
				OnPropertyChanged(value, nameof(ProblemList));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Xray Copies", Description = "", Hint = "Indicates if any Xray Copies should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Xray Copies")]        [Required(ErrorMessage = "Xray Copies is required")]
		public virtual bool? XrayCopies
		{
			get
			{
				return _xrayCopies;
			}
			set
			{
				if (value == _xrayCopies) return;
				_xrayCopies = value;
				OnPropertyChanged(value, nameof(XrayCopies));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology Reports", Description = "", Hint = "Indicates if Radiology Reports should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Radiology Reports")]        [Required(ErrorMessage = "Radiology Reports is required")]
		public virtual bool? RadiologyReports
		{
			get
			{
				return _radiologyReports;
			}
			set
			{
				if (value == _radiologyReports) return;
				_radiologyReports = value;
				OnPropertyChanged(value, nameof(RadiologyReports));
			}
		}

		/// <summary>
		/// The label says Results while the hint says Reports, but only the DisplayName text
		/// appears in the validation message.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Laboratory Results", Description = "", Hint = "Indicates if Laboratory Reports should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Laboratory Results")]        [Required(ErrorMessage = "Laboratory Results is required")]
		public virtual bool? LaboratoryResults
		{
			get
			{
				return _laboratoryResults;
			}
			set
			{
				if (value == _laboratoryResults) return;
				_laboratoryResults = value;
				OnPropertyChanged(value, nameof(LaboratoryResults));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Drug Lists", Description = "", Hint = "List of Drugs related to a Patient that should be sent with the Outbound Referral.", ParentTable = "")]
		[DisplayName("Drug Lists")]        [Required(ErrorMessage = "Drug Lists is required")]
		public virtual bool? DrugLists
		{
			get
			{
				return _drugLists;
			}
			set
			{
				if (value == _drugLists) return;
				_drugLists = value;
				OnPropertyChanged(value, nameof(DrugLists));
			}
		}

		/// <summary>
		/// This optional free-text field has no length cap, so null, empty or long text all
		/// validate.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Other Records", Description = "", Hint = "Details related to any additional records that should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Other Records")]
		public virtual string OtherRecords
		{
			get
			{
				return _otherRecords;
			}
			set
			{
				if (value == _otherRecords) return;
				_otherRecords = value;
				OnPropertyChanged(value, nameof(OtherRecords));
			}
		}

		/// <summary>
		/// Record start and end dates are stored separately, and neither setter checks the order of
		/// the two dates.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Record Start Date", Description = "", Hint = "The Start Date for any additional records that should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Record Start Date")]
		public virtual DateTime? RecordStartDate
		{
			get
			{
				return _recordStartDate;
			}
			set
			{
				if (value == _recordStartDate) return;
				_recordStartDate = value;
				OnPropertyChanged(value, nameof(RecordStartDate));
			}
		}

		/// <summary>
		/// Its metadata tag is LogicalFieldType.None rather than DateOnly. The setter stores the
		/// full DateTime either way.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Record End Date", Description = "", Hint = "The End Date for any additional records that should be sent in conjunction with the Referral.", ParentTable = "")]
		[DisplayName("Record End Date")]
		public virtual DateTime? RecordEndDate
		{
			get
			{
				return _recordEndDate;
			}
			set
			{
				if (value == _recordEndDate) return;
				_recordEndDate = value;
				OnPropertyChanged(value, nameof(RecordEndDate));
			}
		}

		/// <summary>
		/// The flags from here through ScheduleOwnVisit are required. Each validates with false as
		/// readily as with true, and only null fails.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Call After Visit", Description = "", Hint = "Indicates if the Patient should call following the visit with the Referred To Provider.", ParentTable = "")]
		[DisplayName("Call After Visit")]        [Required(ErrorMessage = "Call After Visit is required")]
		public virtual bool? CallAfterVisit
		{
			get
			{
				return _callAfterVisit;
			}
			set
			{
				if (value == _callAfterVisit) return;
				_callAfterVisit = value;
				OnPropertyChanged(value, nameof(CallAfterVisit));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Send Periodic Reports", Description = "", Hint = "Indicates if the Referred To Provider should Send Periodic Reports to the Referring Provider.", ParentTable = "")]
		[DisplayName("Send Periodic Reports")]        [Required(ErrorMessage = "Send Periodic Reports is required")]
		public virtual bool? SendPeriodicReports
		{
			get
			{
				return _sendPeriodicReports;
			}
			set
			{
				if (value == _sendPeriodicReports) return;
				_sendPeriodicReports = value;
				OnPropertyChanged(value, nameof(SendPeriodicReports));
			}
		}

		/// <summary>
		/// This flag is independent of SendPeriodicReports, so both, either or neither may be true.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Send Written Report", Description = "", Hint = "Indicates if the Referred To Provider should Send a Written Report to the Referring Provider.", ParentTable = "")]
		[DisplayName("Send Written Report")]        [Required(ErrorMessage = "Send Written Report is required")]
		public virtual bool? SendWrittenReport
		{
			get
			{
				return _sendWrittenReport;
			}
			set
			{
				if (value == _sendWrittenReport) return;
				_sendWrittenReport = value;
				OnPropertyChanged(value, nameof(SendWrittenReport));
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "See Nurse to Schedule", Description = "", Hint = "Indicates if the Patient should see a Nurse to schedule the appointment with the Referred To Provider.", ParentTable = "")]
		[DisplayName("See Nurse to Schedule")]        [Required(ErrorMessage = "See Nurse to Schedule is required")]
		public virtual bool? SeeNurseToSchedule
		{
			get
			{
				return _seeNurseToSchedule;
			}
			set
			{
				if (value == _seeNurseToSchedule) return;
				_seeNurseToSchedule = value;
				OnPropertyChanged(value, nameof(SeeNurseToSchedule));
			}
		}

		/// <summary>
		/// It is stored separately from SeeNurseToSchedule. Nothing here stops the two from both
		/// being true or both being false.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedule Own Visit", Description = "", Hint = "Indicates if the Patient should schedule their own appointment with the Referred To Provider.", ParentTable = "")]
		[DisplayName("Schedule Own Visit")]        [Required(ErrorMessage = "Schedule Own Visit is required")]
		public virtual bool? ScheduleOwnVisit
		{
			get
			{
				return _scheduleOwnVisit;
			}
			set
			{
				if (value == _scheduleOwnVisit) return;
				_scheduleOwnVisit = value;
				OnPropertyChanged(value, nameof(ScheduleOwnVisit));
			}
		}

		/// <summary>
		/// The follow-up date is optional. Setting it does not change DeclinedToFollowup or any
		/// tracking flag.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Follow Up Date", Description = "", Hint = "The date that follow up should be done related to the Outbound Referral.", ParentTable = "")]
		[DisplayName("Follow Up Date")]
		public virtual DateTime? FollowUpDate
		{
			get
			{
				return _followUpDate;
			}
			set
			{
				if (value == _followUpDate) return;
				_followUpDate = value;
				OnPropertyChanged(value, nameof(FollowUpDate));
			}
		}

		/// <summary>
		/// This flag is required, so it must be false rather than null when the patient has not
		/// declined.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Declined to Followup", Description = "", Hint = "Indicates if the Patient has Declined to Follow-up on the Referral.", ParentTable = "")]
		[DisplayName("Declined to Followup")]        [Required(ErrorMessage = "Declined to Followup is required")]
		public virtual bool? DeclinedToFollowup
		{
			get
			{
				return _declinedToFollowup;
			}
			set
			{
				if (value == _declinedToFollowup) return;
				_declinedToFollowup = value;
				OnPropertyChanged(value, nameof(DeclinedToFollowup));
			}
		}

		/// <summary>
		/// Unlike the surrounding flags this one is not required. Null passes validation and stays
		/// distinct from false, both in storage and in the setter's comparison.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kept Appointment", Description = "", Hint = "Indicates if the Patient kept the appointment with the Referred To Provider.", ParentTable = "")]
		[DisplayName("Kept Appointment")]
		public virtual bool? KeptAppointment
		{
			get
			{
				return _keptAppointment;
			}
			set
			{
				if (value == _keptAppointment) return;
				_keptAppointment = value;
				OnPropertyChanged(value, nameof(KeptAppointment));
			}
		}

		/// <summary>
		/// It is optional like KeptAppointment, and the two flags are stored and notified
		/// independently.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Received Response", Description = "", Hint = "Indicates if a Response was received from the Referred To Provider.", ParentTable = "")]
		[DisplayName("Received Response")]
		public virtual bool? ReceivedResponse
		{
			get
			{
				return _receivedResponse;
			}
			set
			{
				if (value == _receivedResponse) return;
				_receivedResponse = value;
				OnPropertyChanged(value, nameof(ReceivedResponse));
			}
		}

		/// <summary>
		/// The tracking flag is required, but TrackingComments is optional. Comments may be present
		/// whether the flag is true or false.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Flag for Tracking", Description = "", Hint = "Indicates if the Outbound Referral should be tracked.", ParentTable = "")]
		[DisplayName("Flag for Tracking")]        [Required(ErrorMessage = "Flag for Tracking is required")]
		public virtual bool? FlagForTracking
		{
			get
			{
				return _flagForTracking;
			}
			set
			{
				if (value == _flagForTracking) return;
				_flagForTracking = value;
				OnPropertyChanged(value, nameof(FlagForTracking));
			}
		}

		/// <summary>
		/// The comments have no length attribute, so only the property's own type limits the text.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tracking Comments", Description = "", Hint = "General Tracking Comments related to the Outbound Referral.", ParentTable = "")]
		[DisplayName("Tracking Comments")]
		public virtual string TrackingComments
		{
			get
			{
				return _trackingComments;
			}
			set
			{
				if (value == _trackingComments) return;
				_trackingComments = value;
				OnPropertyChanged(value, nameof(TrackingComments));
			}
		}

		/// <summary>
		/// This flag is required, so a new model must have Active set to true or false before it
		/// validates.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = "Indicates if the Outbound Referral is active.", ParentTable = "")]
		[DisplayName("Active")]        [Required(ErrorMessage = "Active is required")]
		public virtual bool? Active
		{
			get
			{
				return _active;
			}
			set
			{
				if (value == _active) return;
				_active = value;
				OnPropertyChanged(value, nameof(Active));
			}
		}

		/// <summary>
		/// Restricted is required in the same way as Active, and setting one does not affect the
		/// other.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = "Indicates if access to the Outbound Referral is restricted.", ParentTable = "")]
		[DisplayName("Restricted")]        [Required(ErrorMessage = "Restricted is required")]
		public virtual bool? Restricted
		{
			get
			{
				return _restricted;
			}
			set
			{
				if (value == _restricted) return;
				_restricted = value;
				OnPropertyChanged(value, nameof(Restricted));
			}
		}

		/// <summary>
		/// This auto-property has no equality check and no OnPropertyChanged call. Replacing the
		/// list, or adding and removing items, raises nothing through this class. It starts as an
		/// empty list, but the public setter accepts null, so code that reads it after an
		/// assignment must allow for null.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnoses", Description = "", Hint = "", ParentTable = "")]
		[DisplayName("Diagnoses")]
		public virtual List<Referral.AddUpdateReferralDiagnosisModel> Diagnoses { get; set; } = new List<Referral.AddUpdateReferralDiagnosisModel>();
		}
}
