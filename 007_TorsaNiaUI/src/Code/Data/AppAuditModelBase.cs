/*
 * Holds one application audit record as an object that reports its own changes. It has a required
 * event value, a nullable integer reference for each kind of clinical or administrative record the
 * event may concern, the users and dates of creation, update and deletion, and a row version. Each
 * property keeps a private backing field. Its setter passes the new value and the property's name
 * to OnPropertyChanged from EntityModelBase, but only when the value differs. UniqueNumber maps
 * the base class's generic identity onto AppAuditId, and two static strings give the entity's
 * display name and its internal name.
 */
using System.ComponentModel;
using System;
using System.Text.Json.Serialization;


namespace TorsaNia.UI.Code.Data
{
	#region Base class

	/// <summary>
	/// Overrides RowVersion and UniqueNumber from EntityModelBase. Every other property is virtual,
	/// so a derived class may override it, and an override that does not call this setter will not
	/// send the change notification.
	/// </summary>
	public class AppAuditModelBase : EntityModelBase
	{
		#region Properties

		/// <summary>
		/// Non-persisted field
		/// </summary>
		private string _appAuditEventName;
		/// <summary>
		/// Shares the label and DisplayName "Event" with the AppAuditEvent property, so code that
		/// looks up properties by label finds two matches. This one is a string, while
		/// AppAuditEvent holds a nullable value of type AppAuditEvent.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Event")]
		public virtual string AppAuditEventName
		{
			// Getters return the backing field directly with no default value, so a property that
			// was never assigned reads as null.
			get { return _appAuditEventName; }
			// Strings compare by content here, so assigning an equal string from a different
			// instance raises no notification, and neither does assigning null over null.
			set { if (value != _appAuditEventName) {
				_appAuditEventName = value;
				// The name is passed as a literal string, so renaming the property without
				// changing this string leaves listeners receiving the old name.
				OnPropertyChanged(value, "AppAuditEventName");
			} }
		}

	
		/// <summary>
		/// Non-persisted field
		/// </summary>
		private string _patient;
		/// <summary>
		/// This class does not link this string to PatientId, so setting one leaves the other
		/// unchanged.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Patient")]
		public virtual string Patient
		{
			get { return _patient; }
			set { if (value != _patient) {
				_patient = value;
				OnPropertyChanged(value, "Patient");
			} }
		}

		/// <summary>
		/// Backing field for the record's own key. It is also the storage behind UniqueNumber, so
		/// the two always read the same value.
		/// </summary>
		private int? _appAuditId;
		/// <summary>
		/// MaxLength 9 appears on every nullable integer in this class, and 0 appears on the dates,
		/// RowVersion and the two non-persisted strings. They are metadata values only, and no code
		/// in this class enforces them.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "App Audit ID", Description = @"", Hint = @"The unique number of the App Audit record.", ParentTable = "")]
		[DisplayName("App Audit ID")]
		public virtual int? AppAuditId
		{
			get { return _appAuditId; }
			// For int? the lifted != treats two nulls as equal and null as different from any
			// number, so changing 5 to null or null to 5 notifies, while null to null does not.
			set { if (value != _appAuditId) {
				_appAuditId = value;
				OnPropertyChanged(value, "AppAuditId");
			} }
		}

		/// <summary>
		/// Being nullable, the field starts as null on a new instance, and the Required attribute
		/// below makes validation fail until a value is assigned.
		/// </summary>
		private AppAuditEvent? _appAuditEvent;
		/// <summary>
		/// Only this property is marked Required, both in PropertyDescription and with the
		/// DataAnnotations attribute. Every other field may be left null and still pass these
		/// checks.
		/// </summary>
		[PropertyDescription(Required = true, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Event", Description = @"", Hint = @"The event that is part of the Application Audit", ParentTable = "")]
		[DisplayName("Event")]
		[System.ComponentModel.DataAnnotations.Required(ErrorMessage="Event is required")]
		public virtual AppAuditEvent? AppAuditEvent
		{
			get { return _appAuditEvent; }
			// The lifted comparison on the nullable value type checks presence first and then the
			// underlying values, so only a real change reaches OnPropertyChanged.
			set { if (value != _appAuditEvent) {
				_appAuditEvent = value;
				OnPropertyChanged(value, "AppAuditEvent");
			} }
		}

		/// <summary>
		/// Its PropertyDescription MaxLength of -1 sets it apart from the other strings, which use
		/// 0 or 60, and it carries no DataAnnotations length limit.
		/// </summary>
		private string _additionalInfo;
		[PropertyDescription(Required = false, MaxLength = -1, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Additional Info.", Description = @"", Hint = @"Additional information related to the Application Audit event. ", ParentTable = "")]
		[DisplayName("Additional Info.")]
		public virtual string AdditionalInfo
		{
			get { return _additionalInfo; }
			set { if (value != _additionalInfo) {
				_additionalInfo = value;
				OnPropertyChanged(value, "AdditionalInfo");
			} }
		}

		/// <summary>
		/// PatientId and the related-record IDs that follow are independent nullable references.
		/// Nothing here requires any of them to be set or limits how many are set at once.
		/// </summary>
		private int? _patientId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient ID", Description = @"", Hint = @"The unique number of the Patient record.", ParentTable = "")]
		[DisplayName("Patient ID")]
		public virtual int? PatientId
		{
			get { return _patientId; }
			set { if (value != _patientId) {
				_patientId = value;
				OnPropertyChanged(value, "PatientId");
			} }
		}

		/// <summary>
		/// AppointmentId, EncounterId and EncounterNoteId are separate fields. Setting a note ID
		/// does not fill in its encounter or appointment, so callers must assign each reference
		/// they need.
		/// </summary>
		private int? _appointmentId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Appointment ID", Description = @"", Hint = @"The unique number of the Appointment that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Appointment ID")]
		public virtual int? AppointmentId
		{
			get { return _appointmentId; }
			set { if (value != _appointmentId) {
				_appointmentId = value;
				OnPropertyChanged(value, "AppointmentId");
			} }
		}

		private int? _encounterId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter ID", Description = @"", Hint = @"The unique number of the Encounter that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Encounter ID")]
		public virtual int? EncounterId
		{
			get { return _encounterId; }
			set { if (value != _encounterId) {
				_encounterId = value;
				OnPropertyChanged(value, "EncounterId");
			} }
		}

		private int? _encounterNoteId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Note ID", Description = @"", Hint = @"The unique number of the Encounter Note that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Encounter Note ID")]
		public virtual int? EncounterNoteId
		{
			get { return _encounterNoteId; }
			set { if (value != _encounterNoteId) {
				_encounterNoteId = value;
				OnPropertyChanged(value, "EncounterNoteId");
			} }
		}

		/// <summary>
		/// Separate from OutsideMedicationId, so setting one leaves the other unchanged.
		/// </summary>
		private int? _medicationId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Medication ID", Description = @"", Hint = @"The unique number of the Medication that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Medication ID")]
		public virtual int? MedicationId
		{
			get { return _medicationId; }
			set { if (value != _medicationId) {
				_medicationId = value;
				OnPropertyChanged(value, "MedicationId");
			} }
		}

		private int? _radiologyId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Radiology ID", Description = @"", Hint = @"The unique number of the Radiology order that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Radiology ID")]
		public virtual int? RadiologyId
		{
			get { return _radiologyId; }
			set { if (value != _radiologyId) {
				_radiologyId = value;
				OnPropertyChanged(value, "RadiologyId");
			} }
		}

		private int? _labId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Lab ID", Description = @"", Hint = @"The unique number of the Lab that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Lab ID")]
		public virtual int? LabId
		{
			get { return _labId; }
			set { if (value != _labId) {
				_labId = value;
				OnPropertyChanged(value, "LabId");
			} }
		}

		private int? _immunizationId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Immunization ID", Description = @"", Hint = @"The unique number of the Immunization that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Immunization ID")]
		public virtual int? ImmunizationId
		{
			get { return _immunizationId; }
			set { if (value != _immunizationId) {
				_immunizationId = value;
				OnPropertyChanged(value, "ImmunizationId");
			} }
		}

		/// <summary>
		/// The property name differs from its label and DisplayName "Health Resource ID". Code that
		/// reads the label and code that uses the property name or the notification string see
		/// different words for the same value.
		/// </summary>
		private int? _encounterPatientHealthId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Health Resource ID", Description = @"", Hint = @"The unique number of the Health Resource item that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Health Resource ID")]
		public virtual int? EncounterPatientHealthId
		{
			get { return _encounterPatientHealthId; }
			set { if (value != _encounterPatientHealthId) {
				_encounterPatientHealthId = value;
				OnPropertyChanged(value, "EncounterPatientHealthId");
			} }
		}

		private int? _diagnosisId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Diagnosis ID", Description = @"", Hint = @"The unique number of the Diagnosis that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Diagnosis ID")]
		public virtual int? DiagnosisId
		{
			get { return _diagnosisId; }
			set { if (value != _diagnosisId) {
				_diagnosisId = value;
				OnPropertyChanged(value, "DiagnosisId");
			} }
		}

		private int? _procedureId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Procedure ID", Description = @"", Hint = @"The unique number of the Procedure that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Procedure ID")]
		public virtual int? ProcedureId
		{
			get { return _procedureId; }
			set { if (value != _procedureId) {
				_procedureId = value;
				OnPropertyChanged(value, "ProcedureId");
			} }
		}

		private int? _reportId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Report ID", Description = @"", Hint = @"The unique number of the Report that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Report ID")]
		public virtual int? ReportId
		{
			get { return _reportId; }
			set { if (value != _reportId) {
				_reportId = value;
				OnPropertyChanged(value, "ReportId");
			} }
		}

		private int? _encounterFormId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Encounter Form ID", Description = @"", Hint = @"The unique number of the Encounter Form that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Encounter Form ID")]
		public virtual int? EncounterFormId
		{
			get { return _encounterFormId; }
			set { if (value != _encounterFormId) {
				_encounterFormId = value;
				OnPropertyChanged(value, "EncounterFormId");
			} }
		}

		private int? _obgynId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Ob Gyn ID", Description = @"", Hint = @"The unique number of the OB GYN record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Ob Gyn ID")]
		public virtual int? ObgynId
		{
			get { return _obgynId; }
			set { if (value != _obgynId) {
				_obgynId = value;
				OnPropertyChanged(value, "ObgynId");
			} }
		}

		private int? _surgeryId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Surgery ID", Description = @"", Hint = @"The unique number of the Surgery record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Surgery ID")]
		public virtual int? SurgeryId
		{
			get { return _surgeryId; }
			set { if (value != _surgeryId) {
				_surgeryId = value;
				OnPropertyChanged(value, "SurgeryId");
			} }
		}

		private int? _familyHistoryId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Family History ID", Description = @"", Hint = @"The unique number of the Family History record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Family History ID")]
		public virtual int? FamilyHistoryId
		{
			get { return _familyHistoryId; }
			set { if (value != _familyHistoryId) {
				_familyHistoryId = value;
				OnPropertyChanged(value, "FamilyHistoryId");
			} }
		}

		private int? _socialHistoryId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Social History ID", Description = @"", Hint = @"The unique number of the Social History record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Social History ID")]
		public virtual int? SocialHistoryId
		{
			get { return _socialHistoryId; }
			set { if (value != _socialHistoryId) {
				_socialHistoryId = value;
				OnPropertyChanged(value, "SocialHistoryId");
			} }
		}

		private int? _traumaId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Trauma ID", Description = @"", Hint = @"The unique number of the Trauma record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Trauma ID")]
		public virtual int? TraumaId
		{
			get { return _traumaId; }
			set { if (value != _traumaId) {
				_traumaId = value;
				OnPropertyChanged(value, "TraumaId");
			} }
		}

		private int? _hospitalizationId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Hospitalization ID", Description = @"", Hint = @"The unique number of the Hospitalization record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Hospitalization ID")]
		public virtual int? HospitalizationId
		{
			get { return _hospitalizationId; }
			set { if (value != _hospitalizationId) {
				_hospitalizationId = value;
				OnPropertyChanged(value, "HospitalizationId");
			} }
		}

		private int? _problemId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Problem ID", Description = @"", Hint = @"The unique number of the Problem record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Problem ID")]
		public virtual int? ProblemId
		{
			get { return _problemId; }
			set { if (value != _problemId) {
				_problemId = value;
				OnPropertyChanged(value, "ProblemId");
			} }
		}

		/// <summary>
		/// ReferralOutboundId and ReferralInboundId are separate fields, and one audit record can
		/// carry either, both or neither.
		/// </summary>
		private int? _referralOutboundId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Outbound ID", Description = @"", Hint = @"The unique number of the Referral Outbound record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Referral Outbound ID")]
		public virtual int? ReferralOutboundId
		{
			get { return _referralOutboundId; }
			set { if (value != _referralOutboundId) {
				_referralOutboundId = value;
				OnPropertyChanged(value, "ReferralOutboundId");
			} }
		}

		private int? _referralInboundId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Referral Inbound ID", Description = @"", Hint = @"The unique number of the Referral Inbound record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Referral Inbound ID")]
		public virtual int? ReferralInboundId
		{
			get { return _referralInboundId; }
			set { if (value != _referralInboundId) {
				_referralInboundId = value;
				OnPropertyChanged(value, "ReferralInboundId");
			} }
		}

		private int? _vitalId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Vital ID", Description = @"", Hint = @"The unique number of the Vital record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Vital ID")]
		public virtual int? VitalId
		{
			get { return _vitalId; }
			set { if (value != _vitalId) {
				_vitalId = value;
				OnPropertyChanged(value, "VitalId");
			} }
		}

		private int? _imageId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Image ID", Description = @"", Hint = @"The unique number of the Image record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Image ID")]
		public virtual int? ImageId
		{
			get { return _imageId; }
			set { if (value != _imageId) {
				_imageId = value;
				OnPropertyChanged(value, "ImageId");
			} }
		}

		/// <summary>
		/// The property is named SecuredMessageId while its label says "Secure Message ID", and the
		/// notification string follows the property name.
		/// </summary>
		private int? _securedMessageId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Secure Message ID", Description = @"", Hint = @"The unique number of the Secure Message record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Secure Message ID")]
		public virtual int? SecuredMessageId
		{
			get { return _securedMessageId; }
			set { if (value != _securedMessageId) {
				_securedMessageId = value;
				OnPropertyChanged(value, "SecuredMessageId");
			} }
		}

		private int? _alertId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Alert ID", Description = @"", Hint = @"The unique number of the Alert record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Alert ID")]
		public virtual int? AlertId
		{
			get { return _alertId; }
			set { if (value != _alertId) {
				_alertId = value;
				OnPropertyChanged(value, "AlertId");
			} }
		}

		private int? _allergyId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Allergy ID", Description = @"", Hint = @"The unique number of the Allergy record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Allergy ID")]
		public virtual int? AllergyId
		{
			get { return _allergyId; }
			set { if (value != _allergyId) {
				_allergyId = value;
				OnPropertyChanged(value, "AllergyId");
			} }
		}

		private int? _outsideMedicationId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Outside Medication ID", Description = @"", Hint = @"The unique number of the Outside Medication record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Outside Medication ID")]
		public virtual int? OutsideMedicationId
		{
			get { return _outsideMedicationId; }
			set { if (value != _outsideMedicationId) {
				_outsideMedicationId = value;
				OnPropertyChanged(value, "OutsideMedicationId");
			} }
		}

		private int? _patientFlowsheetId;
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Patient Flowsheet ID", Description = @"", Hint = @"The unique number of the Patient Flowsheet record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Patient Flowsheet ID")]
		public virtual int? PatientFlowsheetId
		{
			get { return _patientFlowsheetId; }
			set { if (value != _patientFlowsheetId) {
				_patientFlowsheetId = value;
				OnPropertyChanged(value, "PatientFlowsheetId");
			} }
		}

		private int? _faxLogId;
		/// <summary>
		/// The label and DisplayName spell "Fax Log Id" with a lower-case d, unlike the "ID" in the
		/// other labels, so any text built from labels shows that form.
		/// </summary>
		[PropertyDescription(Required = false, MaxLength = 9, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Fax Log Id", Description = @"", Hint = @"The unique number of the Fax Log record that the Application Audit Event is related to.", ParentTable = "")]
		[DisplayName("Fax Log Id")]
		public virtual int? FaxLogId
		{
			get { return _faxLogId; }
			set { if (value != _faxLogId) {
				_faxLogId = value;
				OnPropertyChanged(value, "FaxLogId");
			} }
		}

		/// <summary>
		/// CreateUser, UpdateUser and DeleteUser each carry a DataAnnotations limit of 60
		/// characters that matches their PropertyDescription. A null value passes that check, and a
		/// 61-character name fails it.
		/// </summary>
		private string _createUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create User", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Create User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage="Create User exceeds maximum length of 60")]
		public virtual string CreateUser
		{
			get { return _createUser; }
			set { if (value != _createUser) {
				_createUser = value;
				OnPropertyChanged(value, "CreateUser");
			} }
		}

		/// <summary>
		/// The create, update and delete dates are nullable and get no defaults here, so a new
		/// instance holds null for all three until something assigns them.
		/// </summary>
		private DateTime? _createDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Create Date", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Create Date")]
		public virtual DateTime? CreateDate
		{
			get { return _createDate; }
			// DateTime equality compares ticks and ignores Kind, so replacing a local time with a
			// UTC value of the same ticks raises no notification.
			set { if (value != _createDate) {
				_createDate = value;
				OnPropertyChanged(value, "CreateDate");
			} }
		}

		private string _updateUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update User", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Update User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage="Update User exceeds maximum length of 60")]
		public virtual string UpdateUser
		{
			get { return _updateUser; }
			set { if (value != _updateUser) {
				_updateUser = value;
				OnPropertyChanged(value, "UpdateUser");
			} }
		}

		private DateTime? _updateDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Update Date", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Update Date")]
		public virtual DateTime? UpdateDate
		{
			get { return _updateDate; }
			set { if (value != _updateDate) {
				_updateDate = value;
				OnPropertyChanged(value, "UpdateDate");
			} }
		}

		/// <summary>
		/// The delete user and delete date are independent fields. This class does not keep them in
		/// step, so one can be set while the other stays null.
		/// </summary>
		private string _deleteUser;
		[PropertyDescription(Required = false, MaxLength = 60, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete User", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Delete User")]
		[System.ComponentModel.DataAnnotations.MaxLength(60, ErrorMessage="Delete User exceeds maximum length of 60")]
		public virtual string DeleteUser
		{
			get { return _deleteUser; }
			set { if (value != _deleteUser) {
				_deleteUser = value;
				OnPropertyChanged(value, "DeleteUser");
			} }
		}

		private DateTime? _deleteDate;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "Delete Date", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("Delete Date")]
		public virtual DateTime? DeleteDate
		{
			get { return _deleteDate; }
			set { if (value != _deleteDate) {
				_deleteDate = value;
				OnPropertyChanged(value, "DeleteDate");
			} }
		}

		/// <summary>
		/// Overrides the base member and stores the version as a string, and its setter notifies in
		/// the same way as the other properties.
		/// </summary>
		private string _rowVersion;
		[PropertyDescription(Required = false, MaxLength = 0, Scale = 0, LogicalFieldType = LogicalFieldType.None, Label = "RowVersion", Description = @"", Hint = @"", ParentTable = "")]
		[DisplayName("RowVersion")]
		public override string RowVersion
		{
			get { return _rowVersion; }
			set { if (value != _rowVersion) {
				_rowVersion = value;
				OnPropertyChanged(value, "RowVersion");
			} }
		}


		/// <summary>
		/// Maps the base class's generic identity onto AppAuditId, so no separate field backs it.
		/// </summary>
		public override int? UniqueNumber
		{
			get {
				// Reading returns whatever AppAuditId holds, including null for a record that has
				// no key yet.
				return this.AppAuditId;
			}
			set
			{
				// Writing goes through the AppAuditId setter, so the notification carries the name
				// "AppAuditId" rather than "UniqueNumber". For example, setting UniqueNumber from
				// null to 42 makes AppAuditId 42 and raises one notification named AppAuditId, and
				// setting it to 42 again raises none.
				this.AppAuditId = value;
			}
		}


		#endregion


		#region static properties
		/// <summary>
		/// Static, so it is read from the type rather than from an instance and cannot be
		/// overridden. A subclass can only hide it with its own static member of the same name.
		/// </summary>
		public static string FriendlyName
		{
			// The readable form with a space, while EntityName returns the same words joined
			// without one.
			get { return @"App Audit"; }
		}

		/// <summary>
		/// Gives the entity's name in identifier form, so code that needs it does not have to
		/// create an instance.
		/// </summary>
		public static string EntityName
		{
			get { return @"AppAudit"; }
		}

		#endregion

	}
	#endregion
} // namespace
