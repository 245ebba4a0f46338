/*
 * Holds one outbound referral record as private nullable fields behind virtual properties, each
 * tagged with display text and validation rules. Every setter works the same way. It compares the
 * incoming value with the stored one and returns at once when they are equal. Otherwise it stores
 * the value and calls the inherited OnPropertyChanged with the new value and the property name.
 * The DataAnnotations attributes reject null on the required members and reject strings longer
 * than their stated limit. UniqueNumber reads and writes through ReferralOutboundId, while the
 * Diagnoses list and the two static names sit outside the change path.
 */
using TorsaNia.UI.Code.Data.Referral;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Text.Json.Serialization;

namespace TorsaNia.UI.Code.Data
{

    /// <summary>
    /// Every backing field starts at its default of null, so a freshly created instance fails each
    /// [Required] check until the required ids, DateIssued and all required flags are set. The
    /// properties are virtual, so an override that does not call the base setter skips both the
    /// equality check and the OnPropertyChanged call.
    /// </summary>
    public class ReferralOutboundModelBase : EntityModelBase
    {
		/// <summary>
		/// This field also backs UniqueNumber further down, so the id and the record's unique
		/// number can never disagree. There is no [Required] on it, so a record whose id is still
		/// null passes validation.
		/// </summary>
		private System.Nullable<int> _referralOutboundId;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Outbound Referral ID",
			Description="",
			Hint="The unique number of the Outbound Referral.",
			ParentTable="")] [ DisplayName("Outbound Referral ID")]
		public virtual System.Nullable<int>ReferralOutboundId
		{
			get 
		    { 
				return _referralOutboundId; 
			}
			set 
			{
				// For int? the lifted == treats two nulls as equal and null as different from any
				// number. Stored 5 and set 5 returns early with no notification. Stored 5 and set
				// null stores null and notifies, and stored null and set 0 also notifies.
				if (value == _referralOutboundId) return;
				 _referralOutboundId = value;
                // The name is a string literal, not nameof, so renaming the property leaves this
                // text unchanged. The new value is passed along with the name.
                OnPropertyChanged(value, "ReferralOutboundId");
			}
		}
        
		
		/// <summary>
		/// [Required] rejects only null for a nullable number, so an EncounterId of 0 or a negative
		/// value still passes. Only a missing value fails, with the message given in the attribute.
		/// </summary>
		private System.Nullable<int> _encounterId;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Encounter ID",
			Description="",
			Hint="The Encounter that the Outbound Referral is associated with.",
			ParentTable="")] [ DisplayName("Encounter ID")]
		[Required(ErrorMessage = "Encounter ID is required")]
		public virtual System.Nullable<int>EncounterId
		{
			get 
		    { 
				return _encounterId; 
			}
			set 
			{
				if (value == _encounterId) return;
				 _encounterId = value;
                OnPropertyChanged(value, "EncounterId");
			}
		}
        
		
		/// <summary>
		/// Holds the patient number on its own. Nothing in this class checks that it matches the
		/// patient of EncounterId.
		/// </summary>
		private System.Nullable<int> _patientId;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Patient ID",
			Description="",
			Hint="The Patient that the Outbound Referral is associated with.",
			ParentTable="")] [ DisplayName("Patient ID")]
		[Required(ErrorMessage = "Patient ID is required")]
		public virtual System.Nullable<int>PatientId
		{
			get 
		    { 
				return _patientId; 
			}
			set 
			{
				if (value == _patientId) return;
				 _patientId = value;
                OnPropertyChanged(value, "PatientId");
			}
		}
        
		
		/// <summary>
		/// The PropertyDescription marks this as a date-only field, but the stored type is a full
		/// DateTime. Nothing in this setter strips a time part, so whatever time is assigned is
		/// kept.
		/// </summary>
		private System.Nullable<System.DateTime> _dateIssued;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.DateOnly,
			Label="Date Issued",
			Description="",
			Hint="The date that the Outbound Referral was issued.",
			ParentTable="")] [ DisplayName("Date Issued")]
		[Required(ErrorMessage = "Date Issued is required")]
		public virtual System.Nullable<System.DateTime>DateIssued
		{
			get 
		    { 
				return _dateIssued; 
			}
			set 
			{
				// DateTime equality compares ticks only and ignores Kind. A Utc value and a Local
				// value with the same ticks count as equal, so the second assignment returns here
				// and the stored value keeps the first value's Kind.
				if (value == _dateIssued) return;
				 _dateIssued = value;
                OnPropertyChanged(value, "DateIssued");
			}
		}
        
		
		/// <summary>
		/// Tagged LogicalFieldType.DateTime, while most dates in this class are tagged DateOnly.
		/// The stored type is the same DateTime? either way, and the field is optional, so null
		/// validates.
		/// </summary>
		private System.Nullable<System.DateTime> _scheduledApptDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.DateTime,
			Label="Scheduled Appointment Date",
			Description="",
			Hint="The date that the Appointment was scheduled with the Referred To provider.",
			ParentTable="")] [ DisplayName("Scheduled Appointment Date")]
		public virtual System.Nullable<System.DateTime>ScheduledApptDate
		{
			get 
		    { 
				return _scheduledApptDate; 
			}
			set 
			{
				if (value == _scheduledApptDate) return;
				 _scheduledApptDate = value;
                OnPropertyChanged(value, "ScheduledApptDate");
			}
		}
        
		
		/// <summary>
		/// Holds a provider number, not a provider object, and [Required] rejects only null. No
		/// check in this class stops ReferredByProvider and ReferredToProvider from holding the
		/// same number.
		/// </summary>
		private System.Nullable<int> _referredByProvider;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Referred By",
			Description="",
			Hint="The Provider that referred the Patient to an Outside Provider.",
			ParentTable="")] [ DisplayName("Referred By")]
		[Required(ErrorMessage = "Referred By is required")]
		public virtual System.Nullable<int>ReferredByProvider
		{
			get 
		    { 
				return _referredByProvider; 
			}
			set 
			{
				if (value == _referredByProvider) return;
				 _referredByProvider = value;
                OnPropertyChanged(value, "ReferredByProvider");
			}
		}
        
		
		private System.Nullable<int> _referredToProvider;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Referred To",
			Description="",
			Hint="The Outside Provider that the Patient was Referred to.",
			ParentTable="")] [ DisplayName("Referred To")]
		[Required(ErrorMessage = "Referred To is required")]
		public virtual System.Nullable<int>ReferredToProvider
		{
			get 
		    { 
				return _referredToProvider; 
			}
			set 
			{
				if (value == _referredToProvider) return;
				 _referredToProvider = value;
                OnPropertyChanged(value, "ReferredToProvider");
			}
		}
        
		
		/// <summary>
		/// [MaxLength(200)] checks string length. A 200-character urgency passes, a 201-character
		/// one fails, and null passes because MaxLength ignores null. There is no [Required], so
		/// empty text is also accepted.
		/// </summary>
		private string _urgency;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=200,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Urgency",
			Description="",
			Hint="The Urgency of the Referral or how quickly the Patient should be seen.",
			ParentTable="")] [ DisplayName("Urgency")]
		[MaxLength(200, ErrorMessage = "Urgency exceeds maximum length of 200")]
		public virtual string Urgency
		{
			get 
		    { 
				return _urgency; 
			}
			set 
			{
				// String == compares contents ordinally. Assigning an equal string held in a
				// different instance returns early. "Urgent" and "urgent" are different and
				// notify, and null and the empty string are also different from each other.
				if (value == _urgency) return;
				 _urgency = value;
                OnPropertyChanged(value, "Urgency");
			}
		}
        
		
		/// <summary>
		/// Uses the same 200-character limit and the same optional rule as Urgency.
		/// </summary>
		private string _scope;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=200,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Scope",
			Description="",
			Hint="The Scope of the Referral.  The services that are being authorized by the Referral.",
			ParentTable="")] [ DisplayName("Scope")]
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
                OnPropertyChanged(value, "Scope");
			}
		}
        
		
		/// <summary>
		/// No [MaxLength] attribute sits on Note, so DataAnnotations validation places no length
		/// limit on it.
		/// </summary>
		private string _note;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Note",
			Description="",
			Hint="A general note related to the Referral.",
			ParentTable="")] [ DisplayName("Note")]

		public virtual string Note
		{
			get 
		    { 
				return _note; 
			}
			set 
			{
				if (value == _note) return;
				 _note = value;
                OnPropertyChanged(value, "Note");
			}
		}
        
		
		/// <summary>
		/// Nullable&lt;T&gt; requires a value type, so ReferralTransport here is a struct type,
		/// brought in by the Referral using. Null stands for no transport chosen and passes
		/// validation because the property is optional.
		/// </summary>
		private System.Nullable<ReferralTransport> _transportType;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Transport Type",
			Description="",
			Hint="The method that the Referral is being provided to the Referred to the Provider.",
			ParentTable="")] [ DisplayName("Transport Type")]

		public virtual System.Nullable<ReferralTransport>TransportType
		{
			get 
		    { 
				return _transportType; 
			}
			set 
			{
				// The lifted comparison returns early only when both sides are null or both hold
				// equal values. Moving from a chosen member back to null stores null and notifies.
				if (value == _transportType) return;
				 _transportType = value;
                OnPropertyChanged(value, "TransportType");
			}
		}
        
		
		/// <summary>
		/// ValidStartDate and ValidEndDate are independent optional fields. Nothing in this class
		/// checks their order, so an end date earlier than the start date still validates.
		/// </summary>
		private System.Nullable<System.DateTime> _validStartDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.DateOnly,
			Label="Valid Start Date",
			Description="",
			Hint="The date that the Referral is valid from.",
			ParentTable="")] [ DisplayName("Valid Start Date")]
		public virtual System.Nullable<System.DateTime>ValidStartDate
		{
			get 
		    { 
				return _validStartDate; 
			}
			set 
			{
				if (value == _validStartDate) return;
				 _validStartDate = value;
                OnPropertyChanged(value, "ValidStartDate");
			}
		}
        
		
		private System.Nullable<System.DateTime> _validEndDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.DateOnly,
			Label="Valid End Date",
			Description="",
			Hint="The date that the Referral is valid to.",
			ParentTable="")] [ DisplayName("Valid End Date")]
		public virtual System.Nullable<System.DateTime>ValidEndDate
		{
			get 
		    { 
				return _validEndDate; 
			}
			set 
			{
				if (value == _validEndDate) return;
				 _validEndDate = value;
                OnPropertyChanged(value, "ValidEndDate");
			}
		}
        
		
		/// <summary>
		/// No range attribute is present, so 0 or a negative visit count passes validation. Only
		/// the type limits the value.
		/// </summary>
		private System.Nullable<int> _numberOfVisits;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="# of Visits",
			Description="",
			Hint="The authorized number of visits with the Referred To Provider.",
			ParentTable="")] [ DisplayName("# of Visits")]

		public virtual System.Nullable<int>NumberOfVisits
		{
			get 
		    { 
				return _numberOfVisits; 
			}
			set 
			{
				if (value == _numberOfVisits) return;
				 _numberOfVisits = value;
                OnPropertyChanged(value, "NumberOfVisits");
			}
		}
        
		
		/// <summary>
		/// The property is named InsurancePlan, but its label and its validation message both say
		/// Patient Plan. Searches for the user-facing text will not find the property name. Up to
		/// 2000 characters pass, and the 2001st fails.
		/// </summary>
		private string _insurancePlan;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=2000,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Patient Plan",
			Description="",
			Hint="The Patient Plan that the Outbound Referral was generated for.",
			ParentTable="")] [ DisplayName("Patient Plan")]
		[MaxLength(2000, ErrorMessage = "Patient Plan exceeds maximum length of 2000")]
		public virtual string InsurancePlan
		{
			get 
		    { 
				return _insurancePlan; 
			}
			set 
			{
				if (value == _insurancePlan) return;
				 _insurancePlan = value;
                OnPropertyChanged(value, "InsurancePlan");
			}
		}
        
		
		/// <summary>
		/// Limited to 40 characters by [MaxLength]. Shorter values, the empty string and null all
		/// pass.
		/// </summary>
		private string _planPolicyNumber;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=40,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Policy Number",
			Description="",
			Hint="The Policy Number for the Insurance Plan selected.",
			ParentTable="")] [ DisplayName("Policy Number")]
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
                OnPropertyChanged(value, "PlanPolicyNumber");
			}
		}
        
		
		/// <summary>
		/// Free text capped at 2000 characters, with the same rule as InsurancePlan.
		/// </summary>
		private string _activeProblems;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=2000,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Active Problems",
			Description="",
			Hint="Description of Patient's Active Problems.",
			ParentTable="")] [ DisplayName("Active Problems")]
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
                OnPropertyChanged(value, "ActiveProblems");
			}
		}
        
		
		private string _otherClinicalData;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=2000,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Other Clinical Data",
			Description="",
			Hint="Other Clinical Data related to the Patient.",
			ParentTable="")] [ DisplayName("Other Clinical Data")]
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
                OnPropertyChanged(value, "OtherClinicalData");
			}
		}
        
		
		/// <summary>
		/// InjuryType, InjuryDetail, InjuryDate and InjuryState are each optional and checked
		/// alone. A date can be set while the type is null, and validation still passes.
		/// </summary>
		private string _injuryType;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=200,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Injury Type",
			Description="",
			Hint="If the Referral is related to an injury, the type of injury.",
			ParentTable="")] [ DisplayName("Injury Type")]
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
                OnPropertyChanged(value, "InjuryType");
			}
		}
        
		
		/// <summary>
		/// Unlike InjuryType, this has no [MaxLength], so its length is unlimited here.
		/// </summary>
		private string _injuryDetail;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Injury Detail",
			Description="",
			Hint="Details related to the injury.",
			ParentTable="")] [ DisplayName("Injury Detail")]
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
                OnPropertyChanged(value, "InjuryDetail");
			}
		}
        
		
		private System.Nullable<System.DateTime> _injuryDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.DateOnly,
			Label="Injury Date",
			Description="",
			Hint="The date of the injury.",
			ParentTable="")] [ DisplayName("Injury Date")]

		public virtual System.Nullable<System.DateTime>InjuryDate
		{
			get 
		    { 
				return _injuryDate; 
			}
			set 
			{
				if (value == _injuryDate) return;
				 _injuryDate = value;
                OnPropertyChanged(value, "InjuryDate");
			}
		}
        
		
		/// <summary>
		/// Stores a number for the state rather than text. Like the other ids it is only nullable,
		/// and no range is applied.
		/// </summary>
		private System.Nullable<int> _injuryState;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=9,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Injury State",
			Description="",
			Hint="The state in which the injury occurred.",
			ParentTable="")] [ DisplayName("Injury State")]

		public virtual System.Nullable<int>InjuryState
		{
			get 
		    { 
				return _injuryState; 
			}
			set 
			{
				if (value == _injuryState) return;
				 _injuryState = value;
                OnPropertyChanged(value, "InjuryState");
			}
		}
        
		
		/// <summary>
		/// A required bool? accepts both true and false, and only null fails. Each of these yes/no
		/// flags must be set explicitly to pass, because a new instance starts with null, not
		/// false.
		/// </summary>
		private System.Nullable<bool> _progressNotes;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Progress Notes",
			Description="",
			Hint="Indicates if Progress Notes should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Progress Notes")]
		[Required(ErrorMessage = "Progress Notes is required")]
		public virtual System.Nullable<bool>ProgressNotes
		{
			get 
		    { 
				return _progressNotes; 
			}
			set 
			{
				// A bool? has three states. Going from false to null, or from null to false,
				// counts as a change and notifies, while false to false returns early.
				if (value == _progressNotes) return;
				 _progressNotes = value;
                OnPropertyChanged(value, "ProgressNotes");
			}
		}
        
		
		private System.Nullable<bool> _problemList;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Problem List",
			Description="",
			Hint="Indicates if the Patient's Problem List should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Problem List")]
		[Required(ErrorMessage = "Problem List is required")]
		public virtual System.Nullable<bool>ProblemList
		{
			get 
		    { 
				return _problemList; 
			}
			set 
			{
				if (value == _problemList) return;
				 _problemList = value;
                OnPropertyChanged(value, "ProblemList");
			}
		}
        
		
		private System.Nullable<bool> _xrayCopies;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Xray Copies",
			Description="",
			Hint="Indicates if any Xray Copies should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Xray Copies")]
		[Required(ErrorMessage = "Xray Copies is required")]
		public virtual System.Nullable<bool>XrayCopies
		{
			get 
		    { 
				return _xrayCopies; 
			}
			set 
			{
				if (value == _xrayCopies) return;
				 _xrayCopies = value;
                OnPropertyChanged(value, "XrayCopies");
			}
		}
        
		
		private System.Nullable<bool> _radiologyReports;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Radiology Reports",
			Description="",
			Hint="Indicates if Radiology Reports should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Radiology Reports")]
		[Required(ErrorMessage = "Radiology Reports is required")]
		public virtual System.Nullable<bool>RadiologyReports
		{
			get 
		    { 
				return _radiologyReports; 
			}
			set 
			{
				if (value == _radiologyReports) return;
				 _radiologyReports = value;
                OnPropertyChanged(value, "RadiologyReports");
			}
		}
        
		
		private System.Nullable<bool> _laboratoryResults;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Laboratory Results",
			Description="",
			Hint="Indicates if Laboratory Reports should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Laboratory Results")]
		[Required(ErrorMessage = "Laboratory Results is required")]
		public virtual System.Nullable<bool>LaboratoryResults
		{
			get 
		    { 
				return _laboratoryResults; 
			}
			set 
			{
				if (value == _laboratoryResults) return;
				 _laboratoryResults = value;
                OnPropertyChanged(value, "LaboratoryResults");
			}
		}
        
		
		/// <summary>
		/// Typed as a yes/no flag like the flags above it. It is required in the same way, so null
		/// fails and false passes.
		/// </summary>
		private System.Nullable<bool> _drugLists;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Drug Lists",
			Description="",
			Hint="List of Drugs related to a Patient that should be sent with the Outbound Referral.",
			ParentTable="")] [ DisplayName("Drug Lists")]
		[Required(ErrorMessage = "Drug Lists is required")]
		public virtual System.Nullable<bool>DrugLists
		{
			get 
		    { 
				return _drugLists; 
			}
			set 
			{
				if (value == _drugLists) return;
				 _drugLists = value;
                OnPropertyChanged(value, "DrugLists");
			}
		}
        
		
		/// <summary>
		/// Free text with no [MaxLength], so validation applies no length limit.
		/// </summary>
		private string _otherRecords;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Other Records",
			Description="",
			Hint="Details related to any additional records that should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Other Records")]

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
                OnPropertyChanged(value, "OtherRecords");
			}
		}
        
		
		/// <summary>
		/// RecordStartDate is tagged DateOnly, while RecordEndDate below is tagged None. Both store
		/// the same DateTime? type, and no check in this class relates them.
		/// </summary>
		private System.Nullable<System.DateTime> _recordStartDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.DateOnly,
			Label="Record Start Date",
			Description="",
			Hint="The Start Date for any additional records that should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Record Start Date")]
		public virtual System.Nullable<System.DateTime>RecordStartDate
		{
			get 
		    { 
				return _recordStartDate; 
			}
			set 
			{
				if (value == _recordStartDate) return;
				 _recordStartDate = value;
                OnPropertyChanged(value, "RecordStartDate");
			}
		}
        
		
		private System.Nullable<System.DateTime> _recordEndDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Record End Date",
			Description="",
			Hint="The End Date for any additional records that should be sent in conjunction with the Referral.",
			ParentTable="")] [ DisplayName("Record End Date")]

		public virtual System.Nullable<System.DateTime>RecordEndDate
		{
			get 
		    { 
				return _recordEndDate; 
			}
			set 
			{
				if (value == _recordEndDate) return;
				 _recordEndDate = value;
                OnPropertyChanged(value, "RecordEndDate");
			}
		}
        
		
		/// <summary>
		/// A required flag, so null fails validation just as it does for the record-sending flags
		/// above.
		/// </summary>
		private System.Nullable<bool> _callAfterVisit;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Call After Visit",
			Description="",
			Hint="Indicates if the Patient should call following the visit with the Referred To Provider.",
			ParentTable="")] [ DisplayName("Call After Visit")]
		[Required(ErrorMessage = "Call After Visit is required")]
		public virtual System.Nullable<bool>CallAfterVisit
		{
			get 
		    { 
				return _callAfterVisit; 
			}
			set 
			{
				if (value == _callAfterVisit) return;
				 _callAfterVisit = value;
                OnPropertyChanged(value, "CallAfterVisit");
			}
		}
        
		
		private System.Nullable<bool> _sendPeriodicReports;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Send Periodic Reports",
			Description="",
			Hint="Indicates if the Referred To Provider should Send Periodic Reports to the Referring Provider.",
			ParentTable="")] [ DisplayName("Send Periodic Reports")]
		[Required(ErrorMessage = "Send Periodic Reports is required")]
		public virtual System.Nullable<bool>SendPeriodicReports
		{
			get 
		    { 
				return _sendPeriodicReports; 
			}
			set 
			{
				if (value == _sendPeriodicReports) return;
				 _sendPeriodicReports = value;
                OnPropertyChanged(value, "SendPeriodicReports");
			}
		}
        
		
		private System.Nullable<bool> _sendWrittenReport;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Send Written Report",
			Description="",
			Hint="Indicates if the Referred To Provider should Send a Written Report to the Referring Provider.",
			ParentTable="")] [ DisplayName("Send Written Report")]
		[Required(ErrorMessage = "Send Written Report is required")]
		public virtual System.Nullable<bool>SendWrittenReport
		{
			get 
		    { 
				return _sendWrittenReport; 
			}
			set 
			{
				if (value == _sendWrittenReport) return;
				 _sendWrittenReport = value;
                OnPropertyChanged(value, "SendWrittenReport");
			}
		}
        
		
		/// <summary>
		/// SeeNurseToSchedule and ScheduleOwnVisit are separate required flags. Nothing here stops
		/// both from being true, or both false.
		/// </summary>
		private System.Nullable<bool> _seeNurseToSchedule;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="See Nurse to Schedule",
			Description="",
			Hint="Indicates if the Patient should see a Nurse to schedule the appointment with the Referred To Provider.",
			ParentTable="")] [ DisplayName("See Nurse to Schedule")]
		[Required(ErrorMessage = "See Nurse to Schedule is required")]
		public virtual System.Nullable<bool>SeeNurseToSchedule
		{
			get 
		    { 
				return _seeNurseToSchedule; 
			}
			set 
			{
				if (value == _seeNurseToSchedule) return;
				 _seeNurseToSchedule = value;
                OnPropertyChanged(value, "SeeNurseToSchedule");
			}
		}
        
		
		private System.Nullable<bool> _scheduleOwnVisit;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Schedule Own Visit",
			Description="",
			Hint="Indicates if the Patient should schedule their own appointment with the Referred To Provider.",
			ParentTable="")] [ DisplayName("Schedule Own Visit")]
		[Required(ErrorMessage = "Schedule Own Visit is required")]
		public virtual System.Nullable<bool>ScheduleOwnVisit
		{
			get 
		    { 
				return _scheduleOwnVisit; 
			}
			set 
			{
				if (value == _scheduleOwnVisit) return;
				 _scheduleOwnVisit = value;
                OnPropertyChanged(value, "ScheduleOwnVisit");
			}
		}
        
		
		/// <summary>
		/// Optional, so a referral with no follow-up date validates. Like DateIssued, it is tagged
		/// DateOnly but keeps any time part it is given.
		/// </summary>
		private System.Nullable<System.DateTime> _followUpDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.DateOnly,
			Label="Follow Up Date",
			Description="",
			Hint="The date that follow up should be done related to the Outbound Referral.",
			ParentTable="")] [ DisplayName("Follow Up Date")]

		public virtual System.Nullable<System.DateTime>FollowUpDate
		{
			get 
		    { 
				return _followUpDate; 
			}
			set 
			{
				if (value == _followUpDate) return;
				 _followUpDate = value;
                OnPropertyChanged(value, "FollowUpDate");
			}
		}
        
		
		/// <summary>
		/// Required, so the record cannot validate until this is explicitly true or false.
		/// </summary>
		private System.Nullable<bool> _declinedToFollowup;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Declined to Followup",
			Description="",
			Hint="Indicates if the Patient has Declined to Follow-up on the Referral. ",
			ParentTable="")] [ DisplayName("Declined to Followup")]
		[Required(ErrorMessage = "Declined to Followup is required")]
		public virtual System.Nullable<bool>DeclinedToFollowup
		{
			get 
		    { 
				return _declinedToFollowup; 
			}
			set 
			{
				if (value == _declinedToFollowup) return;
				 _declinedToFollowup = value;
                OnPropertyChanged(value, "DeclinedToFollowup");
			}
		}
        
		
		/// <summary>
		/// Not required, so null remains a valid third state distinct from false. The same holds
		/// for ReceivedResponse below.
		/// </summary>
		private System.Nullable<bool> _keptAppointment;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Kept Appointment",
			Description="",
			Hint="Indicates if the Patient kept the appointment with the Referred To Provider.",
			ParentTable="")] [ DisplayName("Kept Appointment")]

		public virtual System.Nullable<bool>KeptAppointment
		{
			get 
		    { 
				return _keptAppointment; 
			}
			set 
			{
				if (value == _keptAppointment) return;
				 _keptAppointment = value;
                OnPropertyChanged(value, "KeptAppointment");
			}
		}
        
		
		private System.Nullable<bool> _receivedResponse;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Received Response",
			Description="",
			Hint="Indicates if a Response was received from the Referred To Provider.",
			ParentTable="")] [ DisplayName("Received Response")]

		public virtual System.Nullable<bool>ReceivedResponse
		{
			get 
		    { 
				return _receivedResponse; 
			}
			set 
			{
				if (value == _receivedResponse) return;
				 _receivedResponse = value;
                OnPropertyChanged(value, "ReceivedResponse");
			}
		}
        
		
		/// <summary>
		/// A required tracking flag. TrackingComments below is optional free text with no length
		/// limit.
		/// </summary>
		private System.Nullable<bool> _flagForTracking;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Flag for Tracking",
			Description="",
			Hint="Indicates if the Outbound Referral should be tracked.",
			ParentTable="")] [ DisplayName("Flag for Tracking")]
		[Required(ErrorMessage = "Flag for Tracking is required")]
		public virtual System.Nullable<bool>FlagForTracking
		{
			get 
		    { 
				return _flagForTracking; 
			}
			set 
			{
				if (value == _flagForTracking) return;
				 _flagForTracking = value;
                OnPropertyChanged(value, "FlagForTracking");
			}
		}
        
		
		private string _trackingComments;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=-1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Tracking Comments",
			Description="",
			Hint="General Tracking Comments related to the Outbound Referral.",
			ParentTable="")] [ DisplayName("Tracking Comments")]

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
                OnPropertyChanged(value, "TrackingComments");
			}
		}
        
		
		/// <summary>
		/// Required, so null fails. Active and Restricted are both stored as plain flags with no
		/// link between them here.
		/// </summary>
		private System.Nullable<bool> _active;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Active",
			Description="",
			Hint="Indicates if the Outbound Referral is active.",
			ParentTable="")] [ DisplayName("Active")]
		[Required(ErrorMessage = "Active is required")]
		public virtual System.Nullable<bool>Active
		{
			get 
		    { 
				return _active; 
			}
			set 
			{
				if (value == _active) return;
				 _active = value;
                OnPropertyChanged(value, "Active");
			}
		}
        
		
		private System.Nullable<bool> _restricted;
		[PropertyDescriptionAttribute(
			Required=true,
			MaxLength=1,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Restricted",
			Description="",
			Hint="Indicates if access to the Outbound Referral is restricted",
			ParentTable="")] [ DisplayName("Restricted")]
		[Required(ErrorMessage = "Restricted is required")]
		public virtual System.Nullable<bool>Restricted
		{
			get 
		    { 
				return _restricted; 
			}
			set 
			{
				if (value == _restricted) return;
				 _restricted = value;
                OnPropertyChanged(value, "Restricted");
			}
		}
        
		
		/// <summary>
		/// The audit fields are all optional and carry no [Required]. User names are capped at 60
		/// characters, and nothing in this class fills any audit field itself.
		/// </summary>
		private string _createUser;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=60,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Create User",
			Description="",
			Hint="",
			ParentTable="")] [ DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get 
		    { 
				return _createUser; 
			}
			set 
			{
				if (value == _createUser) return;
				 _createUser = value;
                OnPropertyChanged(value, "CreateUser");
			}
		}
        
		
		/// <summary>
		/// The date audit fields have no DataAnnotations attribute, so any DateTime value or null
		/// passes validation.
		/// </summary>
		private System.Nullable<System.DateTime> _createDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=0,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Create Date",
			Description="",
			Hint="",
			ParentTable="")] [ DisplayName("Create Date")]

		public virtual System.Nullable<System.DateTime>CreateDate
		{
			get 
		    { 
				return _createDate; 
			}
			set 
			{
				if (value == _createDate) return;
				 _createDate = value;
                OnPropertyChanged(value, "CreateDate");
			}
		}
        
		
		private string _updateUser;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=60,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Update User",
			Description="",
			Hint="",
			ParentTable="")] [ DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get 
		    { 
				return _updateUser; 
			}
			set 
			{
				if (value == _updateUser) return;
				 _updateUser = value;
                OnPropertyChanged(value, "UpdateUser");
			}
		}
        
		
		private System.Nullable<System.DateTime> _updateDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=0,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Update Date",
			Description="",
			Hint="",
			ParentTable="")] [ DisplayName("Update Date")]

		public virtual System.Nullable<System.DateTime>UpdateDate
		{
			get 
		    { 
				return _updateDate; 
			}
			set 
			{
				if (value == _updateDate) return;
				 _updateDate = value;
                OnPropertyChanged(value, "UpdateDate");
			}
		}
        
		
		/// <summary>
		/// DeleteUser and DeleteDate are set independently. Assigning one does not touch the other,
		/// and each notifies on its own.
		/// </summary>
		private string _deleteUser;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=60,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Delete User",
			Description="",
			Hint="",
			ParentTable="")] [ DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get 
		    { 
				return _deleteUser; 
			}
			set 
			{
				if (value == _deleteUser) return;
				 _deleteUser = value;
                OnPropertyChanged(value, "DeleteUser");
			}
		}
        
		
		private System.Nullable<System.DateTime> _deleteDate;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=0,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Delete Date",
			Description="",
			Hint="",
			ParentTable="")] [ DisplayName("Delete Date")]

		public virtual System.Nullable<System.DateTime>DeleteDate
		{
			get 
		    { 
				return _deleteDate; 
			}
			set 
			{
				if (value == _deleteDate) return;
				 _deleteDate = value;
                OnPropertyChanged(value, "DeleteDate");
			}
		}
        
		
		/// <summary>
		/// This overrides a base member, so code that reads RowVersion through EntityModelBase
		/// reaches this field. Its setter follows the same equality rule and notifies under the
		/// name RowVersion.
		/// </summary>
		private string _rowVersion;
		[PropertyDescriptionAttribute(
			Required=false,
			MaxLength=0,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="RowVersion",
			Description="",
			Hint="",
			ParentTable="")] [ DisplayName("RowVersion")]
		public override string RowVersion
		{
			get 
		    { 
				return _rowVersion; 
			}
			set 
			{
				if (value == _rowVersion) return;
				 _rowVersion = value;
                OnPropertyChanged(value, "RowVersion");
			}
		}
        
		/// <summary>
		/// An auto-property with no equality check and no OnPropertyChanged call, so replacing the
		/// list or adding and removing items raises nothing. It starts as an empty list, but the
		/// setter accepts null.
		/// </summary>
		[PropertyDescription(
			Required=false,
			MaxLength= 0,
			Scale=0,
			LogicalFieldType=LogicalFieldType.None,
			Label="Diagnoses",
			Description="",
			Hint="",
			ParentTable="")]	[DisplayName("Diagnoses")]
		public virtual List<ReferralDiagnosisModel> Diagnoses { get; set; } = new List<ReferralDiagnosisModel>();

    /// <summary>
    /// Both accessors go through ReferralOutboundId. Setting UniqueNumber to 7 when the id is
    /// already 7 returns early. Setting it to 8 stores 8 and notifies under the name
    /// ReferralOutboundId, not UniqueNumber.
    /// </summary>
    public override int? UniqueNumber
    {   
            get => ReferralOutboundId;
            set => ReferralOutboundId = value;
    }

    /// <summary>
    /// A static member marked new, which hides a base member of the same name. Static members are
    /// picked by the type named at the call, so reading it through EntityModelBase returns the base
    /// member, not this text.
    /// </summary>
    public static new string FriendlyName
    {
        get
        {
            return "Outbound Referral";
        }
    }

    /// <summary>
    /// Like FriendlyName, this is static and hides the base member. It is reached only when the
    /// call names this class or a type derived from it.
    /// </summary>
    public static new string EntityName
    {
        get
        {
            return "ReferralOutbound";
        }
    }
    }
}
