/*
 * Carries one encounter record as bindable properties: identifiers for the patient, provider,
 * appointment, division, plan, template and tag, status flags, free text, audit users and dates,
 * two row-version strings, and lists of related clinical items. Each scalar property stores into
 * its own backing field and calls OnPropertyChanged only when the value changes, so assigning the
 * same value again does not trigger that call. DataAnnotations attributes mark the values a
 * validator must find set or short enough. PropertyDescription attributes attach label, hint and
 * parent-table text to each property. UniqueNumber and RowVersion override base entity members,
 * and UniqueNumber does so by forwarding to EncounterId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using TorsaNia.UI.Code.Data.Encounter.Diagnosis;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Data.Encounter.Procedures;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Extends EntityModelBase by overriding RowVersion and UniqueNumber. All other members are its
    /// own fields, properties and child lists.
    /// </summary>
    public class EncounterModelBase : EntityModelBase
    {
        #region Backing Fields

        /// <summary>
        /// Every scalar field is nullable, so "not set" (null) is different from zero, false or an
        /// empty string, and the Required attributes can detect it.
        /// </summary>
        private int? _encounterNoteId;
        private string _encounterNote;
        /// <summary>
        /// Kept apart from _rowVersion; no code in this class copies one into the other, so each
        /// must be set on its own.
        /// </summary>
        private string _encounterNoteRowVersion;
        private bool? _locked;
        private bool? _finalized;
        private int? _encounterLength;
        private int? _providerId;
        private int? _appointmentId;
        private bool? _publishedToPortal;
        private string _appointmentInfo;
        private int? _encounterTagId;
        private string _encounterTagName;
        private int? _encounterId;
        private int? _patientId;
        /// <summary>
        /// A nullable enum, so an encounter can exist with no type chosen until validation demands
        /// one.
        /// </summary>
        private EncounterType? _encounterType;
        private DateTime? _encounterDate;
        private int? _providerOfRecordId;
        private int? _divisionId;
        private string _reasonForEncounter;
        private int? _patientPlanId;
        private bool? _codeComplete;
        private bool? _active;
        private string _note;
        private int? _chartTemplateId;
        private bool? _restricted;
        private string _externalId;
        private string _doNotPublishReason;
        private string _createUser;
        private DateTime? _createDate;
        private string _updateUser;
        private DateTime? _updateDate;
        private string _deleteUser;
        private DateTime? _deleteDate;
        /// <summary>
        /// Backing store for the RowVersion override near the end of the class.
        /// </summary>
        private string _rowVersion;

        #endregion
        #region Properties

        /// <summary>
        /// The unique number of the Encounter Note associated with the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter Note Id",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_NOTE")]
		[DisplayName("Encounter Note Id")]
		public virtual int? EncounterNoteId
        {
			get { return _encounterNoteId; }
			set
			{
				// The early return is what keeps notifications to real changes: null replaced by
				// null, or 12 by 12, ends here with no OnPropertyChanged call.
				if (value == _encounterNoteId) return;
				_encounterNoteId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The Encounter Note for the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter Note",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_NOTE")]
		[DisplayName("Encounter Note")]
		public virtual string EncounterNote
        {
			get { return _encounterNote; }
			set
			{
				// String == compares contents ordinally, so a different instance holding the same
				// text is ignored, while "abc" to "ABC" or null to "" counts as a change and is
				// stored.
				if (value == _encounterNote) return;
				_encounterNote = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The Row Version of the Encounter Note.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter Note Row Version",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_NOTE")]
		[DisplayName("Encounter Note Row Version")]
		public virtual string EncounterNoteRowVersion
        {
			get { return _encounterNoteRowVersion; }
			set
			{
				if (value == _encounterNoteRowVersion) return;
				_encounterNoteRowVersion = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// If true, the Encounter is locked.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Locked",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Locked")]
		[Required(ErrorMessage="Locked is required")]
		public virtual bool? Locked
        {
			get { return _locked; }
			set
			{
				// bool? has three states. The Required attribute fails only on null, so false
				// passes validation just as true does.
				if (value == _locked) return;
				_locked = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// If true, the Encounter is finalized.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Finalized",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Finalized")]
		[Required(ErrorMessage="Finalized is required")]
		public virtual bool? Finalized
        {
			get { return _finalized; }
			set
			{
				// Setting Finalized does not change Locked or any other property in this class;
				// the two flags are stored independently.
				if (value == _finalized) return;
				_finalized = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The length of the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter Length",
			Description = "",
			Hint = "The length of time for an Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Encounter Length")]
		public virtual int? EncounterLength
        {
			get { return _encounterLength; }
			set
			{
				// No range check is made, so a negative or zero length is stored and notified like
				// any other value.
				if (value == _encounterLength) return;
				_encounterLength = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of the Provider that is attached to the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Provider",
			Description = "",
			Hint = "The Primary Provider associated with the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Provider")]
		public virtual int? ProviderId
        {
			get { return _providerId; }
			set
			{
				// ProviderId and ProviderOfRecordId have separate fields and setters, and neither
				// one updates the other.
				if (value == _providerId) return;
				_providerId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of an Appointment associated with this Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Appointment ID",
			Description = "",
			Hint = "The Appointment that the Encounter is related to.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Appointment ID")]
		public virtual int? AppointmentId
        {
			get { return _appointmentId; }
			set
			{
				// Changing AppointmentId does not update AppointmentInfo; the text must be set
				// separately to stay in step.
				if (value == _appointmentId) return;
				_appointmentId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// If true, the Encounter will appear on the Portal.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Published to Portal",
			Description = "",
			Hint = "When true, the Encounter Summary and Chart Note are available on the Patient Portal.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Published to Portal")]
		public virtual bool? PublishedToPortal
        {
			get { return _publishedToPortal; }
			set
			{
				// No setter here links PublishedToPortal to DoNotPublishReason, so either can be
				// set without the other changing.
				if (value == _publishedToPortal) return;
				_publishedToPortal = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Encounter appointment info.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Appointment",
			Description = "",
			Hint = "The Appointment associated with the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Appointment")]
		public virtual string AppointmentInfo
        {
			get { return _appointmentInfo; }
			set
			{
				if (value == _appointmentInfo) return;
				_appointmentInfo = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of the tag assigned to this encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter Tag Id",
			Description = "",
			Hint = "Encounter Tag Id",
            ParentTable = "APPOINTMENT_TAG")]
		[DisplayName("Encounter Tag Id")]
		public virtual int? EncounterTagId
        {
			get { return _encounterTagId; }
			set
			{
				// EncounterTagId and EncounterTagName are independent, so changing the id leaves
				// the old name in place until it is set too.
				if (value == _encounterTagId) return;
				_encounterTagId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The name of the tag assigned to this encounter
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter Tag",
			Description = "",
			Hint = "",
            ParentTable = "APPOINTMENT_TAG")]
		[DisplayName("Encounter Tag")]
		public virtual string EncounterTagName
        {
			get { return _encounterTagName; }
			set
			{
				if (value == _encounterTagName) return;
				_encounterTagName = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter ID",
			Description = "",
			Hint = "The unique number of the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Encounter ID")]
		public virtual int? EncounterId
        {
			get { return _encounterId; }
			set
			{
				// UniqueNumber reads and writes through this property, so an assignment by either
				// name passes the same change check and notification.
				if (value == _encounterId) return;
				_encounterId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of the Patient that the Encounter is associated with.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Patient ID",
			Description = "",
			Hint = "The Patient that the Encounter is associated with.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Patient ID")]
		[Required(ErrorMessage = "Patient ID is required")]
		public virtual int? PatientId
        {
			get { return _patientId; }
			set
			{
				// The setter accepts null; only the Required attribute, when a validator runs,
				// reports the missing patient.
				if (value == _patientId) return;
				_patientId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Indicates the type of Encounter.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Encounter Type",
			Description = "",
			Hint = "The type of Encounter.  Options include Appointment, Laboratory, Radiology etc..",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Encounter Type")]
		[Required(ErrorMessage="Encounter Type is required")]
		public virtual EncounterType? EncounterType
        {
			get { return _encounterType; }
			set
			{
				// Required checks only for null, so any non-null EncounterType passes, including a
				// number cast to the enum that names no defined member.
				if (value == _encounterType) return;
				_encounterType = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The date of the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.DateTime,
			Label = "Encounter Date",
			Description = "",
			Hint = "The date of the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Encounter Date")]
		[Required(ErrorMessage="Encounter Date is required")]
		public virtual DateTime? EncounterDate
        {
			get { return _encounterDate; }
			set
			{
				// DateTime equality compares ticks and ignores Kind, so a value that differs only
				// in being Local instead of Utc is treated as equal and is not stored.
				if (value == _encounterDate) return;
				_encounterDate = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of the Provider of Record for the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Provider of Record",
			Description = "",
			Hint = "The Provider of Record for the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Provider of Record")]
		public virtual int? ProviderOfRecordId
        {
			get { return _providerOfRecordId; }
			set
			{
				if (value == _providerOfRecordId) return;
				_providerOfRecordId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of the Division associated with this Encounter.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Division",
			Description = "",
			Hint = "The Division that the Encounter is associated with.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Division")]
		[Required(ErrorMessage = "Division is required")]
		public virtual int? DivisionId
        {
			get { return _divisionId; }
			set
			{
				// Division is required for validation, but as with the other ids, the setter
				// stores null without complaint.
				if (value == _divisionId) return;
				_divisionId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The Reason for the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Reason for Encounter",
			Description = "",
			Hint = "The Reason for the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Reason for Encounter")]
		public virtual string ReasonForEncounter
        {
			get { return _reasonForEncounter; }
			set
			{
				// No MaxLength attribute sits on ReasonForEncounter, so DataAnnotations validation
				// puts no length limit on this text.
				if (value == _reasonForEncounter) return;
				_reasonForEncounter = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The unique number of the default Patient Plan used for this Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Patient Plan",
			Description = "",
			Hint = "The default Patient Plan to be used for the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Patient Plan")]
		public virtual int? PatientPlanId
        {
			get { return _patientPlanId; }
			set
			{
				// The plan id is only stored and notified; nothing here checks that it belongs to
				// PatientId.
				if (value == _patientPlanId) return;
				_patientPlanId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// If True, the Procedures and Orders associated with the Encounter can be billed.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Code Complete",
			Description = "",
			Hint = "Indicates if Procedures and Orders associated can be billed.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Code Complete")]
		[Required(ErrorMessage = "Code Complete is required")]
		public virtual bool? CodeComplete
        {
			get { return _codeComplete; }
			set
			{
				// Like the other required flags, false is a valid, set value, and only null fails
				// the Required check.
				if (value == _codeComplete) return;
				_codeComplete = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// If True, the Encounter is active.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Active",
			Description = "",
			Hint = "Indicates if the Encounter is active.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Active")]
		[Required(ErrorMessage="Active is required")]
		public virtual bool? Active
        {
			get { return _active; }
			set
			{
				// Setting Active does not touch DeleteUser or DeleteDate, so those audit values
				// change only when they are assigned directly.
				if (value == _active) return;
				_active = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// A note about the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = -1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Note",
			Description = "",
			Hint = "A general note related to the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Note")]
		public virtual string Note
        {
			get { return _note; }
			set
			{
				if (value == _note) return;
				_note = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The Chart Template being utilized for the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 9,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Template",
			Description = "",
			Hint = "The Chart Template being utilized for the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Template")]
		[Required(ErrorMessage="Template is required")]
		public virtual int? ChartTemplateId
        {
			get { return _chartTemplateId; }
			set
			{
				// ChartTemplateId is required for validation, so a null template id is reported as
				// "Template is required".
				if (value == _chartTemplateId) return;
				_chartTemplateId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// If True, the Encounter is restricted.
        /// </summary>
        [PropertyDescription(
            Required = true,
            MaxLength = 1,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Restricted",
			Description = "",
			Hint = "Indicates if the Encounter is restricted.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Restricted")]
		[Required(ErrorMessage="Restricted is required")]
		public virtual bool? Restricted
        {
			get { return _restricted; }
			set
			{
				// Restricted is another required three-state flag, so validation rejects only
				// null.
				if (value == _restricted) return;
				_restricted = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// An External ID number related to the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 50,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "External ID",
			Description = "",
			Hint = "An External ID number related to the Encounter.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("External ID")]
		[MaxLength(50, ErrorMessage = "External ID exceeds maximum length of 50")]
		public virtual string ExternalId
        {
			get { return _externalId; }
			set
			{
				// The setter stores strings of any length. MaxLength(50) only makes validation
				// fail: 51 characters fails, 50 passes, and null passes.
				if (value == _externalId) return;
				_externalId = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The reason that the chart summary and chart note of the Encounter is not published to the Patient Portal.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 250,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Do Not Publish Reason",
			Description = "",
			Hint = "The reason that the Encounter Summary and Chart Note are not published to the Portal.",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Do Not Publish Reason")]
		[MaxLength(250, ErrorMessage = "Do Not Publish Reason exceeds maximum length of 250")]
		public virtual string DoNotPublishReason
        {
			get { return _doNotPublishReason; }
			set
			{
				// The 250-character limit is enforced only by validation; a longer reason is still
				// stored and notified here.
				if (value == _doNotPublishReason) return;
				_doNotPublishReason = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Username of the user that added the Encounter to the database.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Create User",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Create User")]
		[MaxLength(60, ErrorMessage = "Create User exceeds maximum length of 60")]
		public virtual string CreateUser
        {
			get { return _createUser; }
			set
			{
				// The audit user names share a 60-character validation limit, and the setter
				// accepts any text.
				if (value == _createUser) return;
				_createUser = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Date/Time that the Encounter was added to the database.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Create Date",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
        {
			get { return _createDate; }
			set
			{
				// The audit dates have no Required or range attribute, so null and any DateTime
				// are accepted and pass validation.
				if (value == _createDate) return;
				_createDate = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Username of the user that last edited the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Update User",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Update User")]
		[MaxLength(60, ErrorMessage = "Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
        {
			get { return _updateUser; }
			set
			{
				// The same change guard applies: a repeated UpdateUser value produces no
				// OnPropertyChanged call.
				if (value == _updateUser) return;
				_updateUser = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Date/Time that the Encounter was last edited.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Update Date",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
        {
			get { return _updateDate; }
			set
			{
				if (value == _updateDate) return;
				_updateDate = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Username of the user that deleted the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 60,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Delete User",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Delete User")]
		[MaxLength(60, ErrorMessage = "Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
        {
			get { return _deleteUser; }
			set
			{
				// DeleteUser and DeleteDate are set independently; assigning one does not fill in
				// the other.
				if (value == _deleteUser) return;
				_deleteUser = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// Date/Time that the Encounter was deleted.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Delete Date",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
        {
			get { return _deleteDate; }
			set
			{
				if (value == _deleteDate) return;
				_deleteDate = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// The Row Version of the Encounter.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "RowVersion",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("RowVersion")]
		public override string RowVersion
        {
			get { return _rowVersion; }
			set
			{
				// This overrides the base RowVersion with a field of this class, so the value set
				// here is the one returned through a base-typed reference.
				if (value == _rowVersion) return;
				_rowVersion = value;
				OnPropertyChanged(value);
			}
		}
        /// <summary>
        /// This has no storage of its own. For example, setting UniqueNumber = 7 runs the
        /// EncounterId setter, stores 7 in _encounterId and notifies only if the id changed.
        /// </summary>
        public override int? UniqueNumber { get { return EncounterId; } set { EncounterId = value; } }
        /// <summary>
        /// FriendlyName and EntityName are static and return the same "Encounter" text for every
        /// instance.
        /// </summary>
        public static string FriendlyName { get { return "Encounter"; } }
        public static string EntityName { get { return "Encounter"; } }

        /// <summary>
        /// The child lists are plain auto-properties. They start as empty lists, so a new model
        /// never returns null for them unless null is assigned. Replacing a list or adding items
        /// makes no OnPropertyChanged call.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Diagnoses",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER")]
		[DisplayName("Diagnoses")]
        public virtual List<DiagnosisModel> Diagnoses { get; set; } = new List<DiagnosisModel>();
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Procedures",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_PROCEDURE")]
		[DisplayName("Procedures")]
        public virtual List<ProcedureModel> Procedures { get; set; } = new List<ProcedureModel>();
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Immunizations",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_IMMUNIZATION")]
		[DisplayName("Immunizations")]
        public virtual List<ImmunizationModel> Immunizations { get; set; } = new List<ImmunizationModel>();
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Labs",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_LAB")]
		[DisplayName("Labs")]
        public virtual List<LabModel> Labs { get; set; } = new List<LabModel>();
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Radiology Orders",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_RADIOLOGY")]
		[DisplayName("Radiology Orders")]
        public virtual List<RadiologyModel> RadiologyOrders { get; set; } = new List<RadiologyModel>();
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Medications",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_MEDICATION")]
		[DisplayName("Medications")]
        public virtual List<MedicationModel> Medications { get; set; } = new List<MedicationModel>();
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "Patient Health",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_PATIENT_HEALTH")]
		[DisplayName("Patient Health")]
        public virtual List<EncounterPatientHealthModel> PatientHealth { get; set; } = new List<EncounterPatientHealthModel>();
        /// <summary>
        /// Like the other collections, PPDs has a different parent-table value from Diagnoses. Its
        /// contents are never checked by this class.
        /// </summary>
        [PropertyDescription(
            Required = false,
            MaxLength = 0,
            Scale = 0,
            LogicalFieldType = LogicalFieldType.None,
			Label = "PPDs",
			Description = "",
			Hint = "",
            ParentTable = "ENCOUNTER_PPD")]
		[DisplayName("PPDs")]
        public virtual List<PpdModel> PPDs { get; set; } = new List<PpdModel>();
        #endregion
    }
}
