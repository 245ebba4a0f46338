/*
 * Holds the editable field values of an outbound referral update as change-notifying properties,
 * each carrying display and validation metadata. Every property setter compares the incoming value
 * with its private field and returns early when they match. Otherwise it stores the value first
 * and then calls the inherited OnPropertyChanged with the new value and a literal property name.
 * As a result, repeated writes of the same value produce no notification, and anything reading the
 * property during the notification sees the new value. The Diagnoses list is the one member
 * outside this pattern: it is a plain auto-property with no change notification.
 */
namespace TorsaNia.UI.Code.Data
{
	/// <summary>
	/// A flat bag of nullable values with no methods of its own. It relies on ModelBase for
	/// OnPropertyChanged, and its properties are virtual, so a subclass can override any of them.
	/// An override that replaces a setter also replaces the early-return check and the notification
	/// call unless it calls the base setter. None of the setters enforce the Required or MaxLength
	/// attributes; they accept any value of the declared type, and the attributes only take effect
	/// where something evaluates them.
	/// </summary>
	public class UpdateReferralOutboundModelBase : ModelBase
	{
		/// <summary>
		/// Each private field backs exactly one property below and is touched only by that
		/// property's accessors. All value-typed fields are nullable, so a freshly constructed
		/// model reports null for every field rather than 0, false or DateTime.MinValue.
		/// </summary>
		private System.Nullable<int> _referralOutboundId;
		/// <summary>
		/// The nullable flags are three-state: null means not set, which the Required attributes on
		/// most of them treat as invalid, while false is a set value that passes Required.
		/// </summary>
		private System.Nullable<bool> _updateEncounterNote;
		private System.Nullable<int> _encounterNoteId;
		/// <summary>
		/// The row version is held as an opaque string and compared only by string equality in its
		/// setter; nothing here parses or checks it.
		/// </summary>
		private string _encounterNoteRowVersion;
		private System.Nullable<System.DateTime> _dateIssued;
		private System.Nullable<System.DateTime> _scheduledApptDate;
		private System.Nullable<int> _referredByProvider;
		private System.Nullable<int> _referredToProvider;
		private string _urgency;
		private string _scope;
		private string _note;
		/// <summary>
		/// Nullable enum, so "no transport chosen" (null) is kept apart from whichever
		/// ReferralTransport member has the underlying value zero.
		/// </summary>
		private System.Nullable<ReferralTransport> _transportType;
		private System.Nullable<System.DateTime> _validStartDate;
		private System.Nullable<System.DateTime> _validEndDate;
		private System.Nullable<int> _numberOfVisits;
		private string _insurancePlan;
		private string _planPolicyNumber;
		private string _activeProblems;
		private string _otherClinicalData;
		private string _injuryType;
		private string _injuryDetail;
		private System.Nullable<System.DateTime> _injuryDate;
		private System.Nullable<int> _injuryState;
		private System.Nullable<bool> _progressNotes;
		private System.Nullable<bool> _problemList;
		private System.Nullable<bool> _xrayCopies;
		private System.Nullable<bool> _radiologyReports;
		private System.Nullable<bool> _laboratoryResults;
		private System.Nullable<bool> _drugLists;
		private string _otherRecords;
		private System.Nullable<System.DateTime> _recordStartDate;
		private System.Nullable<System.DateTime> _recordEndDate;
		private System.Nullable<bool> _callAfterVisit;
		private System.Nullable<bool> _sendPeriodicReports;
		private System.Nullable<bool> _sendWrittenReport;
		private System.Nullable<bool> _seeNurseToSchedule;
		private System.Nullable<bool> _scheduleOwnVisit;
		private System.Nullable<System.DateTime> _followUpDate;
		private System.Nullable<bool> _declinedToFollowup;
		private System.Nullable<bool> _keptAppointment;
		private System.Nullable<bool> _receivedResponse;
		private System.Nullable<bool> _flagForTracking;
		private string _trackingComments;
		private System.Nullable<bool> _active;
		private System.Nullable<bool> _restricted;

		/// <summary>
		/// Required on a nullable int fails only for null, so an id of 0 or a negative number
		/// passes that attribute. The MaxLength of 9 in PropertyDescription is not checked by the
		/// setter.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outbound Referral ID", Description = "", Hint = @"The unique number of the Outbound Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Outbound Referral ID")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Outbound Referral ID is required")]
		public virtual System.Nullable<int> ReferralOutboundId
		{
			get { return _referralOutboundId; }
			set
			{
				// Both the underlying value and HasValue must match to skip the update. For
				// example, with the field at 0 and value null, GetValueOrDefault gives 0 for both
				// sides, but HasValue differs (false versus true), so the check fails, null is
				// stored and a change is raised. Comparing only GetValueOrDefault would wrongly
				// treat null and 0 as the same.
				if (value.GetValueOrDefault() == _referralOutboundId.GetValueOrDefault() && value.HasValue == _referralOutboundId.HasValue) return;
				_referralOutboundId = value;
				// The property name is passed as a string literal, so renaming the property means
				// updating this literal too, or notifications will carry the old name.
				OnPropertyChanged(value, "ReferralOutboundId");
			}
		}

		/// <summary>
		/// Required on this flag means false is acceptable and only null fails validation. The
		/// setter uses the same HasValue-plus-value comparison as the integer properties, so
		/// switching between null and false is reported as a change.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Encounter Note", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Update Encounter Note")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Update Encounter Note is required")]
		public virtual System.Nullable<bool> UpdateEncounterNote
		{
			get { return _updateEncounterNote; }
			set
			{
				if (value.GetValueOrDefault() == _updateEncounterNote.GetValueOrDefault() && value.HasValue == _updateEncounterNote.HasValue) return;
				_updateEncounterNote = value;
				OnPropertyChanged(value, "UpdateEncounterNote");
			}
		}

		/// <summary>
		/// Optional companion to EncounterNoteRowVersion. Nothing in this class links the two, so
		/// setting one does not clear or validate the other.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Id", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Id")]
		public virtual System.Nullable<int> EncounterNoteId
		{
			get { return _encounterNoteId; }
			set
			{
				if (value.GetValueOrDefault() == _encounterNoteId.GetValueOrDefault() && value.HasValue == _encounterNoteId.HasValue) return;
				_encounterNoteId = value;
				OnPropertyChanged(value, "EncounterNoteId");
			}
		}

		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note Row Version", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Encounter Note Row Version")]
		public virtual string EncounterNoteRowVersion
		{
			get { return _encounterNoteRowVersion; }
			set
			{
				// For strings, == compares contents ordinally, so assigning an equal string
				// instance is ignored. However, null and "" count as different: setting "" over
				// null stores it and raises a change.
				if (value == _encounterNoteRowVersion) return;
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value, "EncounterNoteRowVersion");
			}
		}

		/// <summary>
		/// DateIssued is the only required date. Its LogicalFieldType is DateOnly, but the setter
		/// stores whatever DateTime it receives, including any time-of-day part.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Date Issued", Description = "", Hint = @"The date that the Outbound Referral was issued.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Date Issued")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Date Issued is required")]
		public virtual System.Nullable<System.DateTime> DateIssued
		{
			get { return _dateIssued; }
			set
			{
				// The lifted == operator on DateTime? treats two nulls as equal and null versus
				// any date as unequal. For two dates it compares ticks only and ignores
				// DateTime.Kind. So 10:00 local and 10:00 UTC on the same day count as equal, and
				// the second assignment is skipped without replacing the stored Kind.
				if (value == _dateIssued) return;
				_dateIssued = value;
				OnPropertyChanged(value, "DateIssued");
			}
		}

		/// <summary>
		/// Unlike the DateOnly fields, this is tagged DateTime, so a time component is meaningful
		/// here. The setter keeps it exactly as given and raises a change if only the time differs.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateTime, Label = "Scheduled Appointment Date", Description = "", Hint = @"The date that the Appointment was scheduled with the Referred To provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Scheduled Appointment Date")]
		public virtual System.Nullable<System.DateTime> ScheduledApptDate
		{
			get { return _scheduledApptDate; }
			set
			{
				if (value == _scheduledApptDate) return;
				_scheduledApptDate = value;
				OnPropertyChanged(value, "ScheduledApptDate");
			}
		}

		/// <summary>
		/// Both provider references are required integers. Nothing here checks that they point to
		/// different providers or to existing ones; any non-null int passes Required.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referred By", Description = "", Hint = @"The Provider that referred the Patient to an Outside Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Referred By")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Referred By is required")]
		public virtual System.Nullable<int> ReferredByProvider
		{
			get { return _referredByProvider; }
			set
			{
				if (value.GetValueOrDefault() == _referredByProvider.GetValueOrDefault() && value.HasValue == _referredByProvider.HasValue) return;
				_referredByProvider = value;
				OnPropertyChanged(value, "ReferredByProvider");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referred To", Description = "", Hint = @"The Outside Provider that the Patient was Referred to.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Referred To")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Referred To is required")]
		public virtual System.Nullable<int> ReferredToProvider
		{
			get { return _referredToProvider; }
			set
			{
				// The same null-versus-zero distinction as the id applies: clearing the provider
				// to null after it was 0 still raises a change.
				if (value.GetValueOrDefault() == _referredToProvider.GetValueOrDefault() && value.HasValue == _referredToProvider.HasValue) return;
				_referredToProvider = value;
				OnPropertyChanged(value, "ReferredToProvider");
			}
		}

		/// <summary>
		/// MaxLength(200) from DataAnnotations accepts null, so an unset urgency passes validation.
		/// Only a string longer than 200 characters fails, and the setter itself neither truncates
		/// nor rejects it.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Urgency", Description = "", Hint = @"The Urgency of the Referral or how quickly the Patient should be seen.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Urgency")]
		[System.ComponentModel.DataAnnotations.MaxLength(200, ErrorMessage = "Urgency exceeds maximum length of 200")]
		public virtual string Urgency
		{
			get { return _urgency; }
			set
			{
				if (value == _urgency) return;
				_urgency = value;
				OnPropertyChanged(value, "Urgency");
			}
		}

		/// <summary>
		/// The same 200-character limit as Urgency, with the same rules: null passes and the setter
		/// does not trim.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Scope", Description = "", Hint = @"The Scope of the Referral.  The services that are being authorized by the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Scope")]
		[System.ComponentModel.DataAnnotations.MaxLength(200, ErrorMessage = "Scope exceeds maximum length of 200")]
		public virtual string Scope
		{
			get { return _scope; }
			set
			{
				if (value == _scope) return;
				_scope = value;
				OnPropertyChanged(value, "Scope");
			}
		}

		/// <summary>
		/// Note carries no DataAnnotations MaxLength, so no length check applies to it from this
		/// class. The -1 in PropertyDescription is left as it stands.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Note", Description = "", Hint = @"A general note related to the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Note")]
		public virtual string Note
		{
			get { return _note; }
			set
			{
				if (value == _note) return;
				_note = value;
				OnPropertyChanged(value, "Note");
			}
		}

		/// <summary>
		/// The MaxLength of 9 here sits on an enum and has no effect on the setter, which stores
		/// any ReferralTransport value, including an integer cast to the enum that is not a
		/// declared member.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Transport Type", Description = "", Hint = @"The method that the Referral is being provided to the Referred to the Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Transport Type")]
		public virtual System.Nullable<ReferralTransport> TransportType
		{
			get { return _transportType; }
			set
			{
				// GetValueOrDefault on a null enum yields the member whose underlying value is
				// zero. The HasValue half of the check is what keeps "unset" and "set to that zero
				// member" from being treated as equal.
				if (value.GetValueOrDefault() == _transportType.GetValueOrDefault() && value.HasValue == _transportType.HasValue) return;
				_transportType = value;
				OnPropertyChanged(value, "TransportType");
			}
		}

		/// <summary>
		/// The start and end dates are independent. Neither setter checks that ValidStartDate is on
		/// or before ValidEndDate, so an inverted range is stored as given.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Valid Start Date", Description = "", Hint = @"The date that the Referral is valid from.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Valid Start Date")]
		public virtual System.Nullable<System.DateTime> ValidStartDate
		{
			get { return _validStartDate; }
			set
			{
				if (value == _validStartDate) return;
				_validStartDate = value;
				OnPropertyChanged(value, "ValidStartDate");
			}
		}

		/// <summary>
		/// The same Kind-blind, tick-based comparison as the other nullable dates decides whether
		/// this setter raises a change.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Valid End Date", Description = "", Hint = @"The date that the Referral is valid to.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Valid End Date")]
		public virtual System.Nullable<System.DateTime> ValidEndDate
		{
			get { return _validEndDate; }
			set
			{
				if (value == _validEndDate) return;
				_validEndDate = value;
				OnPropertyChanged(value, "ValidEndDate");
			}
		}

		/// <summary>
		/// Any int is accepted, including 0 and negative counts. Required is not set, so null is a
		/// valid "no limit recorded" state as far as this class is concerned.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "# of Visits", Description = "", Hint = @"The authorized number of visits with the Referred To Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("# of Visits")]
		public virtual System.Nullable<int> NumberOfVisits
		{
			get { return _numberOfVisits; }
			set
			{
				if (value.GetValueOrDefault() == _numberOfVisits.GetValueOrDefault() && value.HasValue == _numberOfVisits.HasValue) return;
				_numberOfVisits = value;
				OnPropertyChanged(value, "NumberOfVisits");
			}
		}

		/// <summary>
		/// The display name and error message use "Patient Plan" while the member is InsurancePlan.
		/// Validation messages and labels built from these attributes therefore show "Patient
		/// Plan", and code binding by name must use InsurancePlan.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Plan", Description = "", Hint = @"The Patient Plan that the Outbound Referral was generated for.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Patient Plan")]
		[System.ComponentModel.DataAnnotations.MaxLength(2000, ErrorMessage = "Patient Plan exceeds maximum length of 2000")]
		public virtual string InsurancePlan
		{
			get { return _insurancePlan; }
			set
			{
				if (value == _insurancePlan) return;
				_insurancePlan = value;
				OnPropertyChanged(value, "InsurancePlan");
			}
		}

		/// <summary>
		/// The 40-character limit is checked only through the MaxLength attribute. A null policy
		/// number passes, and the setter stores longer values unchanged.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 40, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Policy Number", Description = "", Hint = @"The Policy Number for the Insurance Plan selected.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Policy Number")]
		[System.ComponentModel.DataAnnotations.MaxLength(40, ErrorMessage = "Policy Number exceeds maximum length of 40")]
		public virtual string PlanPolicyNumber
		{
			get { return _planPolicyNumber; }
			set
			{
				if (value == _planPolicyNumber) return;
				_planPolicyNumber = value;
				OnPropertyChanged(value, "PlanPolicyNumber");
			}
		}

		/// <summary>
		/// The 2000-character limit applies only where the attribute is evaluated. The setter's
		/// ordinal comparison means a change in letter case alone counts as a change.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active Problems", Description = "", Hint = @"Description of Patient's Active Problems.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Active Problems")]
		[System.ComponentModel.DataAnnotations.MaxLength(2000, ErrorMessage = "Active Problems exceeds maximum length of 2000")]
		public virtual string ActiveProblems
		{
			get { return _activeProblems; }
			set
			{
				if (value == _activeProblems) return;
				_activeProblems = value;
				OnPropertyChanged(value, "ActiveProblems");
			}
		}

		/// <summary>
		/// The same rules as ActiveProblems: an optional string with a 2000-character attribute
		/// limit and no checks in the setter.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 2000, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Other Clinical Data", Description = "", Hint = @"Other Clinical Data related to the Patient.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Other Clinical Data")]
		[System.ComponentModel.DataAnnotations.MaxLength(2000, ErrorMessage = "Other Clinical Data exceeds maximum length of 2000")]
		public virtual string OtherClinicalData
		{
			get { return _otherClinicalData; }
			set
			{
				if (value == _otherClinicalData) return;
				_otherClinicalData = value;
				OnPropertyChanged(value, "OtherClinicalData");
			}
		}

		/// <summary>
		/// The injury fields are all optional and independent. Setting InjuryType does not make
		/// InjuryDate, InjuryState or InjuryDetail required anywhere in this class.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 200, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Type", Description = "", Hint = @"If the Referral is related to an injury, the type of injury.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Injury Type")]
		[System.ComponentModel.DataAnnotations.MaxLength(200, ErrorMessage = "Injury Type exceeds maximum length of 200")]
		public virtual string InjuryType
		{
			get { return _injuryType; }
			set
			{
				if (value == _injuryType) return;
				_injuryType = value;
				OnPropertyChanged(value, "InjuryType");
			}
		}

		/// <summary>
		/// No DataAnnotations length limit applies here, matching Note and OtherRecords.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury Detail", Description = "", Hint = @"Details related to the injury.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Injury Detail")]
		public virtual string InjuryDetail
		{
			get { return _injuryDetail; }
			set
			{
				if (value == _injuryDetail) return;
				_injuryDetail = value;
				OnPropertyChanged(value, "InjuryDetail");
			}
		}

		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Injury Date", Description = "", Hint = @"The date of the injury.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Injury Date")]
		public virtual System.Nullable<System.DateTime> InjuryDate
		{
			get { return _injuryDate; }
			set
			{
				if (value == _injuryDate) return;
				_injuryDate = value;
				OnPropertyChanged(value, "InjuryDate");
			}
		}

		/// <summary>
		/// The state is stored as a nullable int with no range check in the setter. Null and 0 are
		/// kept distinct by the HasValue comparison.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Injury State", Description = "", Hint = @"The state in which the injury occurred.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Injury State")]
		public virtual System.Nullable<int> InjuryState
		{
			get { return _injuryState; }
			set
			{
				if (value.GetValueOrDefault() == _injuryState.GetValueOrDefault() && value.HasValue == _injuryState.HasValue) return;
				_injuryState = value;
				OnPropertyChanged(value, "InjuryState");
			}
		}

		/// <summary>
		/// This begins a run of required nullable flags (ProgressNotes through DrugLists). Each
		/// must be explicitly true or false to pass Required, and a fresh instance leaves all of
		/// them null, so they must be set before validation succeeds.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Progress Notes", Description = "", Hint = @"Indicates if Progress Notes should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Progress Notes")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Progress Notes is required")]
		public virtual System.Nullable<bool> ProgressNotes
		{
			get { return _progressNotes; }
			set
			{
				// For a bool? the pair of checks separates all three states. For example, with the
				// field false and value null, GetValueOrDefault gives false on both sides but
				// HasValue differs, so null is stored and reported.
				if (value.GetValueOrDefault() == _progressNotes.GetValueOrDefault() && value.HasValue == _progressNotes.HasValue) return;
				_progressNotes = value;
				OnPropertyChanged(value, "ProgressNotes");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Problem List", Description = "", Hint = @"Indicates if the Patient's Problem List should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Problem List")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Problem List is required")]
		public virtual System.Nullable<bool> ProblemList
		{
			get { return _problemList; }
			set
			{
				if (value.GetValueOrDefault() == _problemList.GetValueOrDefault() && value.HasValue == _problemList.HasValue) return;
				_problemList = value;
				OnPropertyChanged(value, "ProblemList");
			}
		}

		/// <summary>
		/// The same tri-state rule as the other record flags: null fails Required, while false is
		/// accepted as an explicit "do not send".
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Xray Copies", Description = "", Hint = @"Indicates if any Xray Copies should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Xray Copies")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Xray Copies is required")]
		public virtual System.Nullable<bool> XrayCopies
		{
			get { return _xrayCopies; }
			set
			{
				if (value.GetValueOrDefault() == _xrayCopies.GetValueOrDefault() && value.HasValue == _xrayCopies.HasValue) return;
				_xrayCopies = value;
				OnPropertyChanged(value, "XrayCopies");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology Reports", Description = "", Hint = @"Indicates if Radiology Reports should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Radiology Reports")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Radiology Reports is required")]
		public virtual System.Nullable<bool> RadiologyReports
		{
			get { return _radiologyReports; }
			set
			{
				if (value.GetValueOrDefault() == _radiologyReports.GetValueOrDefault() && value.HasValue == _radiologyReports.HasValue) return;
				_radiologyReports = value;
				OnPropertyChanged(value, "RadiologyReports");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Laboratory Results", Description = "", Hint = @"Indicates if Laboratory Reports should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Laboratory Results")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Laboratory Results is required")]
		public virtual System.Nullable<bool> LaboratoryResults
		{
			get { return _laboratoryResults; }
			set
			{
				if (value.GetValueOrDefault() == _laboratoryResults.GetValueOrDefault() && value.HasValue == _laboratoryResults.HasValue) return;
				_laboratoryResults = value;
				OnPropertyChanged(value, "LaboratoryResults");
			}
		}

		/// <summary>
		/// Despite the list-like name, this is a single nullable flag with the same Required rule
		/// as the other record flags.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Drug Lists", Description = "", Hint = @"List of Drugs related to a Patient that should be sent with the Outbound Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Drug Lists")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Drug Lists is required")]
		public virtual System.Nullable<bool> DrugLists
		{
			get { return _drugLists; }
			set
			{
				if (value.GetValueOrDefault() == _drugLists.GetValueOrDefault() && value.HasValue == _drugLists.HasValue) return;
				_drugLists = value;
				OnPropertyChanged(value, "DrugLists");
			}
		}

		/// <summary>
		/// A free-text companion to RecordStartDate and RecordEndDate. Nothing here requires the
		/// dates when this is filled in, or the reverse.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Other Records", Description = "", Hint = @"Details related to any additional records that should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Other Records")]
		public virtual string OtherRecords
		{
			get { return _otherRecords; }
			set
			{
				if (value == _otherRecords) return;
				_otherRecords = value;
				OnPropertyChanged(value, "OtherRecords");
			}
		}

		/// <summary>
		/// The record date range, like the validity range, is not checked for order, so the end may
		/// precede the start.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Record Start Date", Description = "", Hint = @"The Start Date for any additional records that should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Record Start Date")]
		public virtual System.Nullable<System.DateTime> RecordStartDate
		{
			get { return _recordStartDate; }
			set
			{
				if (value == _recordStartDate) return;
				_recordStartDate = value;
				OnPropertyChanged(value, "RecordStartDate");
			}
		}

		/// <summary>
		/// This date is tagged LogicalFieldType.None rather than DateOnly, so any consumer that
		/// branches on LogicalFieldType will treat it differently from RecordStartDate, even though
		/// the setters behave the same.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Record End Date", Description = "", Hint = @"The End Date for any additional records that should be sent in conjunction with the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Record End Date")]
		public virtual System.Nullable<System.DateTime> RecordEndDate
		{
			get { return _recordEndDate; }
			set
			{
				if (value == _recordEndDate) return;
				_recordEndDate = value;
				OnPropertyChanged(value, "RecordEndDate");
			}
		}

		/// <summary>
		/// This starts the required follow-up instruction flags (CallAfterVisit through
		/// ScheduleOwnVisit). Each is validated on its own; nothing prevents several of them from
		/// being true at once, such as both SeeNurseToSchedule and ScheduleOwnVisit.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Call After Visit", Description = "", Hint = @"Indicates if the Patient should call following the visit with the Referred To Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Call After Visit")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Call After Visit is required")]
		public virtual System.Nullable<bool> CallAfterVisit
		{
			get { return _callAfterVisit; }
			set
			{
				if (value.GetValueOrDefault() == _callAfterVisit.GetValueOrDefault() && value.HasValue == _callAfterVisit.HasValue) return;
				_callAfterVisit = value;
				OnPropertyChanged(value, "CallAfterVisit");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Send Periodic Reports", Description = "", Hint = @"Indicates if the Referred To Provider should Send Periodic Reports to the Referring Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Send Periodic Reports")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Send Periodic Reports is required")]
		public virtual System.Nullable<bool> SendPeriodicReports
		{
			get { return _sendPeriodicReports; }
			set
			{
				if (value.GetValueOrDefault() == _sendPeriodicReports.GetValueOrDefault() && value.HasValue == _sendPeriodicReports.HasValue) return;
				_sendPeriodicReports = value;
				OnPropertyChanged(value, "SendPeriodicReports");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Send Written Report", Description = "", Hint = @"Indicates if the Referred To Provider should Send a Written Report to the Referring Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Send Written Report")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Send Written Report is required")]
		public virtual System.Nullable<bool> SendWrittenReport
		{
			get { return _sendWrittenReport; }
			set
			{
				// The same null-versus-false distinction applies here; only a switch between
				// different states of the three raises a change.
				if (value.GetValueOrDefault() == _sendWrittenReport.GetValueOrDefault() && value.HasValue == _sendWrittenReport.HasValue) return;
				_sendWrittenReport = value;
				OnPropertyChanged(value, "SendWrittenReport");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "See Nurse to Schedule", Description = "", Hint = @"Indicates if the Patient should see a Nurse to schedule the appointment with the Referred To Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("See Nurse to Schedule")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"See Nurse to Schedule is required")]
		public virtual System.Nullable<bool> SeeNurseToSchedule
		{
			get { return _seeNurseToSchedule; }
			set
			{
				if (value.GetValueOrDefault() == _seeNurseToSchedule.GetValueOrDefault() && value.HasValue == _seeNurseToSchedule.HasValue) return;
				_seeNurseToSchedule = value;
				OnPropertyChanged(value, "SeeNurseToSchedule");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Schedule Own Visit", Description = "", Hint = @"Indicates if the Patient should schedule their own appointment with the Referred To Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Schedule Own Visit")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Schedule Own Visit is required")]
		public virtual System.Nullable<bool> ScheduleOwnVisit
		{
			get { return _scheduleOwnVisit; }
			set
			{
				if (value.GetValueOrDefault() == _scheduleOwnVisit.GetValueOrDefault() && value.HasValue == _scheduleOwnVisit.HasValue) return;
				_scheduleOwnVisit = value;
				OnPropertyChanged(value, "ScheduleOwnVisit");
			}
		}

		/// <summary>
		/// Optional. No relation to DateIssued or ScheduledApptDate is checked, so the follow-up
		/// may be dated before the referral was issued.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.DateOnly, Label = "Follow Up Date", Description = "", Hint = @"The date that follow up should be done related to the Outbound Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Follow Up Date")]
		public virtual System.Nullable<System.DateTime> FollowUpDate
		{
			get { return _followUpDate; }
			set
			{
				if (value == _followUpDate) return;
				_followUpDate = value;
				OnPropertyChanged(value, "FollowUpDate");
			}
		}

		/// <summary>
		/// DeclinedToFollowup is required, while KeptAppointment and ReceivedResponse below are
		/// not. Those two may therefore stay null, meaning "not yet known", and still pass
		/// validation.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Declined to Followup", Description = "", Hint = @"Indicates if the Patient has Declined to Follow-up on the Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Declined to Followup")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Declined to Followup is required")]
		public virtual System.Nullable<bool> DeclinedToFollowup
		{
			get { return _declinedToFollowup; }
			set
			{
				if (value.GetValueOrDefault() == _declinedToFollowup.GetValueOrDefault() && value.HasValue == _declinedToFollowup.HasValue) return;
				_declinedToFollowup = value;
				OnPropertyChanged(value, "DeclinedToFollowup");
			}
		}

		/// <summary>
		/// No Required attribute, so null is valid and distinct from false. The setter reports a
		/// change when moving from null to false.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Kept Appointment", Description = "", Hint = @"Indicates if the Patient kept the appointment with the Referred To Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Kept Appointment")]
		public virtual System.Nullable<bool> KeptAppointment
		{
			get { return _keptAppointment; }
			set
			{
				if (value.GetValueOrDefault() == _keptAppointment.GetValueOrDefault() && value.HasValue == _keptAppointment.HasValue) return;
				_keptAppointment = value;
				OnPropertyChanged(value, "KeptAppointment");
			}
		}

		/// <summary>
		/// Like KeptAppointment, this is optional, and its three states (unknown, no, yes) are
		/// preserved by the HasValue comparison.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Received Response", Description = "", Hint = @"Indicates if a Response was received from the Referred To Provider.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Received Response")]
		public virtual System.Nullable<bool> ReceivedResponse
		{
			get { return _receivedResponse; }
			set
			{
				if (value.GetValueOrDefault() == _receivedResponse.GetValueOrDefault() && value.HasValue == _receivedResponse.HasValue) return;
				_receivedResponse = value;
				OnPropertyChanged(value, "ReceivedResponse");
			}
		}

		/// <summary>
		/// Required, unlike the free-text TrackingComments below. Setting this flag does not
		/// require comments, and comments can be stored while the flag is false.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Flag for Tracking", Description = "", Hint = @"Indicates if the Outbound Referral should be tracked.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Flag for Tracking")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Flag for Tracking is required")]
		public virtual System.Nullable<bool> FlagForTracking
		{
			get { return _flagForTracking; }
			set
			{
				if (value.GetValueOrDefault() == _flagForTracking.GetValueOrDefault() && value.HasValue == _flagForTracking.HasValue) return;
				_flagForTracking = value;
				OnPropertyChanged(value, "FlagForTracking");
			}
		}

		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Tracking Comments", Description = "", Hint = @"General Tracking Comments related to the Outbound Referral.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Tracking Comments")]
		public virtual string TrackingComments
		{
			get { return _trackingComments; }
			set
			{
				if (value == _trackingComments) return;
				_trackingComments = value;
				OnPropertyChanged(value, "TrackingComments");
			}
		}

		/// <summary>
		/// Active and Restricted are both required flags. A new instance leaves them null, so a
		/// caller must set them explicitly, even to false, before the Required checks pass.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Active", Description = "", Hint = @"Indicates if the Outbound Referral is active.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Active")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Active is required")]
		public virtual System.Nullable<bool> Active
		{
			get { return _active; }
			set
			{
				if (value.GetValueOrDefault() == _active.GetValueOrDefault() && value.HasValue == _active.HasValue) return;
				_active = value;
				OnPropertyChanged(value, "Active");
			}
		}

		[PropertyDescription(Required = true, MaxLength = 1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Restricted", Description = "", Hint = @"Indicates if access to the Outbound Referral is restricted.", ParentTable = "")]
		[System.ComponentModel.DisplayName("Restricted")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage = @"Restricted is required")]
		public virtual System.Nullable<bool> Restricted
		{
			get { return _restricted; }
			set
			{
				// A value that matches both in HasValue and in the underlying bool returns here
				// without calling OnPropertyChanged, so reassigning the current flag raises no
				// notification.
				if (value.GetValueOrDefault() == _restricted.GetValueOrDefault() && value.HasValue == _restricted.HasValue) return;
				_restricted = value;
				OnPropertyChanged(value, "Restricted");
			}
		}

		/// <summary>
		/// Starts as an empty list rather than null, so callers can add items straight away. This
		/// auto-property never calls OnPropertyChanged: replacing the list through the setter, or
		/// adding and removing items, raises no change. The setter also accepts null, which
		/// replaces the initial empty list.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnoses", Description = "", Hint = "", ParentTable = "")]
		[System.ComponentModel.DisplayName("Diagnoses")]
		public virtual System.Collections.Generic.List<TorsaNia.UI.Code.Data.Referral.AddUpdateReferralDiagnosisModel> Diagnoses { get; set; } = new System.Collections.Generic.List<TorsaNia.UI.Code.Data.Referral.AddUpdateReferralDiagnosisModel>();
	}
}
