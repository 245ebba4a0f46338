/*
 * Holds the editable fields of an outbound referral as a bindable model: patient and encounter
 * keys, the providers on each side, the referral window and visit count, insurance, injury
 * details, which records go with it, follow-up instructions and tracking flags. Every value lives
 * in a private backing field and is exposed through a virtual property built on the same pattern.
 * Each setter returns early when the incoming value equals the stored one, and otherwise stores it
 * and calls the inherited OnPropertyChanged with the new value and the property's name. The
 * attributes on each property carry label, hint and validation metadata for the code that reads
 * them; the setters never check it.
 */
using TorsaNia.Shared;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Code.Data
{
   /// <summary>
   /// Adds no constructor, methods or cross-field logic, so each property stands alone: setting one
   /// never changes another. Because every property is virtual, a derived class can override it; an
   /// override that does not call the base setter skips both the stored-field update and the
   /// OnPropertyChanged call.
   /// </summary>
   public class ReferralOutboundViewModelBase : ModelBase
   {
      #region Private Fields
      /// <summary>
      /// No field has an initializer and no constructor is shown, so every property of a new
      /// instance reads null until it is assigned: strings are null rather than empty, and the
      /// nullable numbers, dates, flags and enum have no value.
      /// </summary>
      string _mrn;
      string _signOffStatus;
      /// <summary>
      /// Every id field is a nullable int, so "not yet assigned" (null) stays distinct from an id
      /// of 0; code that needs a real key has to check HasValue rather than compare against 0.
      /// </summary>
      int? _referralOutboundId;
      string _toProviderDisplayName;
      string _byProviderDisplayName;
      string _specialty;
      /// <summary>
      /// The yes/no fields are bool? rather than bool, so each has three states: null (never
      /// answered), false and true. A form bound to them can show an unanswered state, and code
      /// reading them must handle null before using the value as a condition.
      /// </summary>
      bool? _active;
      int? _divisionId;
      int? _patientId;
      int? _encounterId;
      /// <summary>
      /// Date fields are nullable DateTime, so "no date" is null rather than DateTime.MinValue.
      /// </summary>
      DateTime? _dateIssued;
      DateTime? _apptDateTime;
      string _urgency;
      string _scope;
      string _note;
      /// <summary>
      /// Holds a nullable ReferralTransport enum value; null means no transport type has been
      /// chosen.
      /// </summary>
      ReferralTransport? _transportType;
      DateTime? _validStartDate;
      DateTime? _validEndDate;
      int? _numberOfVisits;
      string _insurancePlan;
      string _planPolicyNumber;
      string _activeProblems;
      string _otherClinicalData;
      string _injuryType;
      string _injuryDetail;
      DateTime? _injuryDate;
      /// <summary>
      /// Injury location is kept in two separate fields, a nullable int and a string abbreviation,
      /// and no shown code keeps them in step, so one can be set while the other stays null or
      /// holds a different state.
      /// </summary>
      int? _injuryState;
      string _injuryStateAbbrev;
      bool? _progressNotes;
      bool? _problemList;
      bool? _xrayCopies;
      bool? _radiologyReports;
      bool? _laboratoryResults;
      string _otherRecords;
      DateTime? _recordStartDate;
      DateTime? _recordEndDate;
      bool? _callAfterVisit;
      bool? _sendPeriodicReports;
      bool? _sendWrittenReport;
      bool? _seeNurseToSchedule;
      bool? _scheduleOwnVisit;
      DateTime? _followUpDate;
      bool? _keptAppointment;
      bool? _declinedToFollowup;
      bool? _receivedResponse;
      bool? _flagForTracking;
      bool? _drugLists;
      string _trackingComments;
      string _encounterSummary;
      /// <summary>
      /// The images indicator is stored as a string, not a bool, so any text can be assigned; its
      /// equality check and change call work on exact string content.
      /// </summary>
      string _hasImages;
      /// <summary>
      /// Backs the one property in the class that carries Required and MaxLength annotations.
      /// </summary>
      string _groupAndDisplayName;
      string _npi;
      #endregion Private Fields

      #region Public Properties

      /// <summary>
      /// Every property carries the same attribute pair: PropertyDescription with Required,
      /// MaxLength, Scale, LogicalFieldType, Label, Description, Hint and ParentTable, plus a
      /// System.ComponentModel DisplayName that repeats the label. Here Required is false and
      /// MaxLength is 0, and there is no DataAnnotations attribute, so nothing in this class limits
      /// what may be stored in this property.
      /// </summary>
      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Mrn",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Mrn")]
      public virtual string Mrn
      {
         get { return _mrn; }
         set
         {
            // String == compares by exact ordinal content, and null equals only null. Assigning
            // the same text again returns here without raising a change. Assigning "MRN1" over
            // "mrn1", or an empty string over null, counts as a change, so the field is updated
            // and OnPropertyChanged runs.
            if (value == _mrn)
               return;

            // The field is updated before OnPropertyChanged is called, so any handler that reads
            // the property back gets the new value.
            _mrn = value;
            // Passes the new value together with nameof(Mrn), so renaming the property also
            // renames the string sent to listeners; a hard-coded name here could drift from the
            // property name.
            OnPropertyChanged(value, nameof(Mrn));
         }
      }

      /// <summary>
      /// This is one of only a few properties whose Description and Hint are filled in; the rest
      /// leave Description empty. Any UI built from this metadata shows the text given here.
      /// </summary>
      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Signoff Status",
         Description = "Information regarding the status of the signoff/cosign if any.",
         Hint = "Information regarding the status of the signoff/cosign if any.",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Signoff Status")]
      public virtual string SignOffStatus
      {
         get { return _signOffStatus; }
         set
         {
            if (value == _signOffStatus)
               return;

            _signOffStatus = value;
            OnPropertyChanged(value, nameof(SignOffStatus));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Referral Outbound Id",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Referral Outbound Id")]
      public virtual int? ReferralOutboundId
      {
         get { return _referralOutboundId; }
         set
         {
            // Comparing nullable ints with == is lifted: null equals null, and null never equals a
            // number. So setting null over 5 raises a change, and setting 5 over 5 returns early.
            // Setting 0 over null also raises a change, because 0 and null are different.
            if (value == _referralOutboundId)
               return;

            _referralOutboundId = value;
            OnPropertyChanged(value, nameof(ReferralOutboundId));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "To Provider Name",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("To Provider Name")]
      public virtual string ToProviderDisplayName
      {
         get { return _toProviderDisplayName; }
         set
         {
            // Both provider names are plain display strings with no link to an id in this class,
            // so changing one does not update any provider key, and no provider key is updated
            // alongside it.
            if (value == _toProviderDisplayName)
               return;

            _toProviderDisplayName = value;
            OnPropertyChanged(value, nameof(ToProviderDisplayName));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "By Provider Name",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("By Provider Name")]
      public virtual string ByProviderDisplayName
      {
         get { return _byProviderDisplayName; }
         set
         {
            if (value == _byProviderDisplayName)
               return;

            _byProviderDisplayName = value;
            OnPropertyChanged(value, nameof(ByProviderDisplayName));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Specialty",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Specialty")]
      public virtual string Specialty
      {
         get { return _specialty; }
         set
         {
            if (value == _specialty)
               return;

            _specialty = value;
            OnPropertyChanged(value, nameof(Specialty));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Active",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Active")]
      public virtual bool? Active
      {
         get { return _active; }
         set
         {
            // A bool? compare treats null, false and true as three distinct values. Clearing a
            // checked flag to null, or moving null to false, each counts as a change, while
            // assigning the current state again raises nothing.
            if (value == _active)
               return;

            _active = value;
            OnPropertyChanged(value, nameof(Active));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Division Id",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Division Id")]
      public virtual int? DivisionId
      {
         get { return _divisionId; }
         set
         {
            // Guarded like every other key: the change call runs only when the nullable value
            // actually differs.
            if (value == _divisionId)
               return;

            _divisionId = value;
            OnPropertyChanged(value, nameof(DivisionId));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Patient Id",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Patient Id")]
      public virtual int? PatientId
      {
         get { return _patientId; }
         set
         {
            // The patient, encounter and referral keys are independent; nothing here checks that
            // the encounter belongs to the patient.
            if (value == _patientId)
               return;

            _patientId = value;
            OnPropertyChanged(value, nameof(PatientId));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Encounter Id",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Encounter Id")]
      public virtual int? EncounterId
      {
         get { return _encounterId; }
         set
         {
            if (value == _encounterId)
               return;

            _encounterId = value;
            OnPropertyChanged(value, nameof(EncounterId));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Date Issued",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Date Issued")]
      public virtual DateTime? DateIssued
      {
         get { return _dateIssued; }
         set
         {
            // DateTime equality compares only Ticks and ignores Kind. If the stored value is 2:00
            // with Kind Local and 2:00 with Kind Utc is assigned, the two are equal, so the setter
            // returns early and the stored Kind is kept. If the two are different instants that
            // share the same tick count, the change is missed.
            if (value == _dateIssued)
               return;

            _dateIssued = value;
            OnPropertyChanged(value, nameof(DateIssued));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Appt Date Time",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Appt Date Time")]
      public virtual DateTime? ApptDateTime
      {
         get { return _apptDateTime; }
         set
         {
            // The appointment date and time is a single value, so a change to either the date part
            // or the time part alters the ticks and counts as a change.
            if (value == _apptDateTime)
               return;

            _apptDateTime = value;
            OnPropertyChanged(value, nameof(ApptDateTime));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Urgency",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Urgency")]
      public virtual string Urgency
      {
         get { return _urgency; }
         set
         {
            // Urgency and Scope are free strings, not enums, so any text is accepted and compared
            // exactly; "Urgent" and "urgent" count as different values.
            if (value == _urgency)
               return;

            _urgency = value;
            OnPropertyChanged(value, nameof(Urgency));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Scope",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Scope")]
      public virtual string Scope
      {
         get { return _scope; }
         set
         {
            if (value == _scope)
               return;

            _scope = value;
            OnPropertyChanged(value, nameof(Scope));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Note",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Note")]
      public virtual string Note
      {
         get { return _note; }
         set
         {
            if (value == _note)
               return;

            _note = value;
            OnPropertyChanged(value, nameof(Note));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Transport Type",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Transport Type")]
      public virtual ReferralTransport? TransportType
      {
         get { return _transportType; }
         set
         {
            // The nullable enum compares by its underlying value, with null distinct from every
            // member. An integer cast to ReferralTransport that is not a named member is stored
            // like any other value.
            if (value == _transportType)
               return;

            _transportType = value;
            OnPropertyChanged(value, nameof(TransportType));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Valid Start Date",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Valid Start Date")]
      public virtual DateTime? ValidStartDate
      {
         get { return _validStartDate; }
         set
         {
            // The start and end of the valid period are set independently. This setter does not
            // compare against ValidEndDate, so an end date earlier than the start is stored
            // without complaint.
            if (value == _validStartDate)
               return;

            _validStartDate = value;
            OnPropertyChanged(value, nameof(ValidStartDate));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Valid End Date",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Valid End Date")]
      public virtual DateTime? ValidEndDate
      {
         get { return _validEndDate; }
         set
         {
            // The same applies in reverse: setting this date never checks or adjusts
            // ValidStartDate.
            if (value == _validEndDate)
               return;

            _validEndDate = value;
            OnPropertyChanged(value, nameof(ValidEndDate));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Number Of Visits",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Number Of Visits")]
      public virtual int? NumberOfVisits
      {
         get { return _numberOfVisits; }
         set
         {
            // No range check here: 0 or a negative count is stored and announced just like a
            // positive one, and only null means "not set".
            if (value == _numberOfVisits)
               return;

            _numberOfVisits = value;
            OnPropertyChanged(value, nameof(NumberOfVisits));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Insurance Plan",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Insurance Plan")]
      public virtual string InsurancePlan
      {
         get { return _insurancePlan; }
         set
         {
            // The insurance plan and policy number are separate strings that are not checked
            // against each other.
            if (value == _insurancePlan)
               return;

            _insurancePlan = value;
            OnPropertyChanged(value, nameof(InsurancePlan));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Plan Policy Number",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Plan Policy Number")]
      public virtual string PlanPolicyNumber
      {
         get { return _planPolicyNumber; }
         set
         {
            // The policy number is held as a string, so leading zeros and non-digit characters are
            // kept exactly as entered.
            if (value == _planPolicyNumber)
               return;

            _planPolicyNumber = value;
            OnPropertyChanged(value, nameof(PlanPolicyNumber));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Active Problems",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Active Problems")]
      public virtual string ActiveProblems
      {
         get { return _activeProblems; }
         set
         {
            if (value == _activeProblems)
               return;

            _activeProblems = value;
            OnPropertyChanged(value, nameof(ActiveProblems));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Other Clinical Data",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Other Clinical Data")]
      public virtual string OtherClinicalData
      {
         get { return _otherClinicalData; }
         set
         {
            // Long free-text fields like this one have MaxLength 0 in their PropertyDescription
            // and no DataAnnotations length limit, so this class places no cap on their size.
            if (value == _otherClinicalData)
               return;

            _otherClinicalData = value;
            OnPropertyChanged(value, nameof(OtherClinicalData));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Injury Type",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Injury Type")]
      public virtual string InjuryType
      {
         get { return _injuryType; }
         set
         {
            if (value == _injuryType)
               return;

            _injuryType = value;
            OnPropertyChanged(value, nameof(InjuryType));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Injury Detail",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Injury Detail")]
      public virtual string InjuryDetail
      {
         get { return _injuryDetail; }
         set
         {
            if (value == _injuryDetail)
               return;

            _injuryDetail = value;
            OnPropertyChanged(value, nameof(InjuryDetail));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Injury Date",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Injury Date")]
      public virtual DateTime? InjuryDate
      {
         get { return _injuryDate; }
         set
         {
            // Like every date setter, this one does not validate the value against any other date,
            // so an injury date after the referral's issue date is accepted.
            if (value == _injuryDate)
               return;

            _injuryDate = value;
            OnPropertyChanged(value, nameof(InjuryDate));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Injury State",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Injury State")]
      public virtual int? InjuryState
      {
         get { return _injuryState; }
         set
         {
            // Changing the numeric state value raises a change only for InjuryState;
            // InjuryStateAbbrev is left as it was and raises nothing.
            if (value == _injuryState)
               return;

            _injuryState = value;
            OnPropertyChanged(value, nameof(InjuryState));
         }
      }

      /// <summary>
      /// The Label and DisplayName here read "State", not "Injury State", so any UI built from this
      /// metadata shows this field as "State".
      /// </summary>
      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "State",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("State")]
      public virtual string InjuryStateAbbrev
      {
         get { return _injuryStateAbbrev; }
         set
         {
            if (value == _injuryStateAbbrev)
               return;

            _injuryStateAbbrev = value;
            OnPropertyChanged(value, nameof(InjuryStateAbbrev));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Progress Notes",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Progress Notes")]
      public virtual bool? ProgressNotes
      {
         get { return _progressNotes; }
         set
         {
            // The checkbox-style flags from here on each mark one kind of record to include. They
            // are independent, so any combination, including all null, can be stored.
            if (value == _progressNotes)
               return;

            _progressNotes = value;
            OnPropertyChanged(value, nameof(ProgressNotes));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Problem List",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Problem List")]
      public virtual bool? ProblemList
      {
         get { return _problemList; }
         set
         {
            if (value == _problemList)
               return;

            _problemList = value;
            OnPropertyChanged(value, nameof(ProblemList));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Xray Copies",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Xray Copies")]
      public virtual bool? XrayCopies
      {
         get { return _xrayCopies; }
         set
         {
            if (value == _xrayCopies)
               return;

            _xrayCopies = value;
            OnPropertyChanged(value, nameof(XrayCopies));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Radiology Reports",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Radiology Reports")]
      public virtual bool? RadiologyReports
      {
         get { return _radiologyReports; }
         set
         {
            if (value == _radiologyReports)
               return;

            _radiologyReports = value;
            OnPropertyChanged(value, nameof(RadiologyReports));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Laboratory Results",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Laboratory Results")]
      public virtual bool? LaboratoryResults
      {
         get { return _laboratoryResults; }
         set
         {
            if (value == _laboratoryResults)
               return;

            _laboratoryResults = value;
            OnPropertyChanged(value, nameof(LaboratoryResults));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Other Records",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Other Records")]
      public virtual string OtherRecords
      {
         get { return _otherRecords; }
         set
         {
            // This free-text field sits next to the record flags, but no code ties it to them;
            // text here does not set or clear any flag.
            if (value == _otherRecords)
               return;

            _otherRecords = value;
            OnPropertyChanged(value, nameof(OtherRecords));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Record Start Date",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Record Start Date")]
      public virtual DateTime? RecordStartDate
      {
         get { return _recordStartDate; }
         set
         {
            // The record start and end dates, like the valid period, are not ordered against each
            // other by this class.
            if (value == _recordStartDate)
               return;

            _recordStartDate = value;
            OnPropertyChanged(value, nameof(RecordStartDate));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Record End Date",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Record End Date")]
      public virtual DateTime? RecordEndDate
      {
         get { return _recordEndDate; }
         set
         {
            if (value == _recordEndDate)
               return;

            _recordEndDate = value;
            OnPropertyChanged(value, nameof(RecordEndDate));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Call After Visit",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Call After Visit")]
      public virtual bool? CallAfterVisit
      {
         get { return _callAfterVisit; }
         set
         {
            // The follow-up instruction flags are independent bool? values. Nothing prevents both
            // SeeNurseToSchedule and ScheduleOwnVisit from being true at the same time.
            if (value == _callAfterVisit)
               return;

            _callAfterVisit = value;
            OnPropertyChanged(value, nameof(CallAfterVisit));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Send Periodic Reports",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Send Periodic Reports")]
      public virtual bool? SendPeriodicReports
      {
         get { return _sendPeriodicReports; }
         set
         {
            if (value == _sendPeriodicReports)
               return;

            _sendPeriodicReports = value;
            OnPropertyChanged(value, nameof(SendPeriodicReports));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Send Written Report",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Send Written Report")]
      public virtual bool? SendWrittenReport
      {
         get { return _sendWrittenReport; }
         set
         {
            if (value == _sendWrittenReport)
               return;

            _sendWrittenReport = value;
            OnPropertyChanged(value, nameof(SendWrittenReport));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "See Nurse To Schedule",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("See Nurse To Schedule")]
      public virtual bool? SeeNurseToSchedule
      {
         get { return _seeNurseToSchedule; }
         set
         {
            if (value == _seeNurseToSchedule)
               return;

            _seeNurseToSchedule = value;
            OnPropertyChanged(value, nameof(SeeNurseToSchedule));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Schedule Own Visit",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Schedule Own Visit")]
      public virtual bool? ScheduleOwnVisit
      {
         get { return _scheduleOwnVisit; }
         set
         {
            if (value == _scheduleOwnVisit)
               return;

            _scheduleOwnVisit = value;
            OnPropertyChanged(value, nameof(ScheduleOwnVisit));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Follow Up Date",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Follow Up Date")]
      public virtual DateTime? FollowUpDate
      {
         get { return _followUpDate; }
         set
         {
            // The follow-up date is a single nullable DateTime, so the same Ticks-only equality
            // applies: a value that differs only in Kind does not count as a change.
            if (value == _followUpDate)
               return;

            _followUpDate = value;
            OnPropertyChanged(value, nameof(FollowUpDate));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Kept Appointment",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Kept Appointment")]
      public virtual bool? KeptAppointment
      {
         get { return _keptAppointment; }
         set
         {
            // The outcome flags are set independently of each other. For example, KeptAppointment
            // and DeclinedToFollowup can both be true, and nothing here reconciles them.
            if (value == _keptAppointment)
               return;

            _keptAppointment = value;
            OnPropertyChanged(value, nameof(KeptAppointment));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Declined To Followup",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Declined To Followup")]
      public virtual bool? DeclinedToFollowup
      {
         get { return _declinedToFollowup; }
         set
         {
            if (value == _declinedToFollowup)
               return;

            _declinedToFollowup = value;
            OnPropertyChanged(value, nameof(DeclinedToFollowup));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Received Response",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Received Response")]
      public virtual bool? ReceivedResponse
      {
         get { return _receivedResponse; }
         set
         {
            if (value == _receivedResponse)
               return;

            _receivedResponse = value;
            OnPropertyChanged(value, nameof(ReceivedResponse));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Flag For Tracking",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Flag For Tracking")]
      public virtual bool? FlagForTracking
      {
         get { return _flagForTracking; }
         set
         {
            // This flag has no effect on any other property in this class; it is stored and
            // announced like the others.
            if (value == _flagForTracking)
               return;

            _flagForTracking = value;
            OnPropertyChanged(value, nameof(FlagForTracking));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Drug Lists",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Drug Lists")]
      public virtual bool? DrugLists
      {
         get { return _drugLists; }
         set
         {
            if (value == _drugLists)
               return;

            _drugLists = value;
            OnPropertyChanged(value, nameof(DrugLists));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Tracking Comments",
         Description = "",
         Hint = "",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Tracking Comments")]
      public virtual string TrackingComments
      {
         get { return _trackingComments; }
         set
         {
            // Tracking comments are plain text; repeating the same text raises nothing, while any
            // edit, including a whitespace change, raises a change.
            if (value == _trackingComments)
               return;

            _trackingComments = value;
            OnPropertyChanged(value, nameof(TrackingComments));
         }
      }

      /// <summary>
      /// The Label, Hint and DisplayName all read "Encounter Details", while the property is named
      /// EncounterSummary. Binding paths must use the property name, and UI text uses the label.
      /// </summary>
      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Encounter Details",
         Description = "",
         Hint = "Encounter Details",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Encounter Details")]
      public virtual string EncounterSummary
      {
         get { return _encounterSummary; }
         set
         {
            if (value == _encounterSummary)
               return;

            _encounterSummary = value;
            OnPropertyChanged(value, nameof(EncounterSummary));
         }
      }

      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Images",
         Description = "",
         Hint = "Whether the Outbound Referral has images",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Images")]
      public virtual string HasImages
      {
         get { return _hasImages; }
         set
         {
            // Because the value is a string, "true", "True" and "Y" all differ under ordinal
            // comparison, so switching between them counts as a change.
            if (value == _hasImages)
               return;

            _hasImages = value;
            OnPropertyChanged(value, nameof(HasImages));
         }
      }

      /// <summary>
      /// This is the only property marked Required with a maximum length of 9, in both
      /// PropertyDescription and the DataAnnotations attributes. The annotations apply only when a
      /// validator runs them. The Required check fails for null, empty or whitespace-only text by
      /// default, and the MaxLength check fails for a 10-character string. The setter enforces
      /// neither, so invalid values are still stored and announced.
      /// </summary>
      [PropertyDescription(
         Required = true,
         MaxLength = 9,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "Outside Provider",
         Description = "The Provider that referred the patient to be seen.",
         Hint = "The Provider that referred the patient to be seen.",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("Outside Provider")]
      [System.ComponentModel.DataAnnotations.MaxLength(9, ErrorMessage = "Outside Provider exceeds maximum length of 9")]
      [System.ComponentModel.DataAnnotations.Required(ErrorMessage = "Outside Provider is required")]
      public virtual string GroupAndDisplayName
      {
         get { return _groupAndDisplayName; }
         set
         {
            // No trimming or length check happens here, so a null or overlong value passes this
            // guard and is stored; catching it is left to whatever code runs validation.
            if (value == _groupAndDisplayName)
               return;

            _groupAndDisplayName = value;
            OnPropertyChanged(value, nameof(GroupAndDisplayName));
         }
      }

      /// <summary>
      /// The expansion of the name comes only from the Hint text. There is no required flag, length
      /// limit or format check on the value.
      /// </summary>
      [PropertyDescription(
         Required = false,
         MaxLength = 0,
         Scale = 0,
         LogicalFieldType = LogicalFieldType.None,
         Label = "NPI",
         Description = "",
         Hint = "Outside Provider National Provider Identification Number.",
         ParentTable = "")]
      [System.ComponentModel.DisplayName("NPI")]
      public virtual string Npi
      {
         get { return _npi; }
         set
         {
            // As the last property, this shows the full pattern once more: check exact equality,
            // store the value, then notify using the nameof name.
            if (value == _npi)
               return;

            _npi = value;
            OnPropertyChanged(value, nameof(Npi));
         }
      }

      #endregion Public Properties
   }
}
