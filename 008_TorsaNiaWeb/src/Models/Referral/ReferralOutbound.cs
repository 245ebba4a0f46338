/*
 * Holds the web-facing models for referrals: outbound and inbound referrals, the diagnoses
 * attached to an outbound referral, a delete request, and a base model for adding or updating an
 * outbound referral. An outbound model is built either from an encounter, where it copies the
 * encounter's diagnoses in order and numbers them, or from a stored referral object, where it
 * wraps that referral's diagnoses. Each model writes its values back through Mapper.MapAll in the
 * ToEntity direction. Each also has a check against an existing entity: outbound and inbound
 * models match on patient id, and diagnosis models match on referral diagnosis id. The delete and
 * add/update models require an encounter note id and row version only when UpdateEncounterNote is
 * true.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Referral;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Referral;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http.Controllers;
using TorsaNia.Common.BLL;
using TorsaNia.Web.Controllers;
using TorsaNia.Web.Models;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Models.Referral
{
  #region Public Classes (5) 

  /// <summary>
  /// An Outbound Referral Model.
  /// </summary>
  [TypeScriptCodeGen]
  public sealed class ReferralOutboundModel : ReferralOutboundModelBase
  {
    #region Constructors (3) 

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralOutboundModel" /> class.
    /// </summary>
    public ReferralOutboundModel()
    {
      // Starts a new referral with its issue date set to the server's local clock, marked active
      // and unrestricted, and with every send or follow-up flag set to false.
      DateIssued = DateTime.Now;
      Restricted = false;
      Active = true;
      ProgressNotes = false;
      ProblemList = false;
      XrayCopies = false;
      RadiologyReports = false;
      LaboratoryResults = false;
      CallAfterVisit = false;
      SendWrittenReport = false;
      SendPeriodicReports = false;
      SeeNurseToSchedule = false;
      ScheduleOwnVisit = false;
      FlagForTracking = false;
      DeclinedToFollowup = false;
      // Unlike the other yes/no fields, these two start as null, so a new referral carries no
      // answer for them until one is set.
      KeptAppointment = null;
      ReceivedResponse = null;
        // DrugLists is also reset to false, which completes the set of flags cleared above.
        DrugLists = false;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralOutboundModel" /> class.
    /// </summary>
    /// <param name="enc">The Encounter for which the Referral is to be added.</param>
    /// <param name="now">The current date/time at this facility.</param>
    public ReferralOutboundModel(EncounterBLL enc, DateTime now) : this()
    {
      // The chained this() call runs first, so the defaults above apply before the encounter's
      // values are copied over them. DateIssued is then replaced with the supplied facility time,
      // so the server's DateTime.Now value from the default constructor does not remain.
      EncounterId = enc.EncounterId;
      DateIssued = now;
      PatientId = enc.PatientId;
      ReferredByProvider = enc.ProviderId;
      
      // The list is created here, so an encounter with no diagnoses still yields an empty list
      // rather than a null one.
      Diagnoses = new List<ReferralDiagnosisModel>();
      // The counter is captured by the lambda and read with a post-increment, so sequence numbers
      // start at 0 and follow the order of AllDiagnoses. For example, diagnoses A, B and C receive
      // sequence numbers 0, 1 and 2.
      var i = 0;
      enc.AllDiagnoses.ForEach(d =>
      {
        // Only the code fields are copied from the encounter diagnosis. No ReferralOutboundId is
        // set here, unlike the constructor that builds the model from a stored referral.
        var referralDiagnosis = new ReferralDiagnosisModel(d)
        {
          Sequence = i++
        };
        Diagnoses.Add(referralDiagnosis);
      });
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralOutboundModel" /> class.
    /// </summary>
    /// <param name="bllObj">The BLL object to create the model from.</param>
    public ReferralOutboundModel(ReferralOutboundBLL bllObj) : base(bllObj)
    {
      // The base constructor fills the referral fields from bllObj, and the defaults of the
      // parameterless constructor are not applied on this path. Each diagnosis is wrapped in its
      // own model and stamped with the parent referral's id, so every entry in Diagnoses points
      // back to this referral.
      Diagnoses = bllObj.AllReferralDiagnoses.Select(x => new ReferralDiagnosisModel(x)
      {
        ReferralOutboundId = bllObj.ReferralOutboundId
      }).ToList();
    }
    #endregion Constructors 

    #region Overrides (2) 

    /// <summary>
    /// Maps this model to the App Object.
    /// </summary>
    /// <param name="entity">The entity to be mapped to.</param>
    protected override void InternalMapToEntity(ReferralOutboundBLL entity)
    {
      // Copies this model's values onto the supplied entity. Mapper.MapAll decides which
      // properties are carried across.
      Mapper.MapAll(this, entity, MapDirection.ToEntity);
    }

    /// <summary>
    /// An override to create the rules for validating the model against the entity.
    /// </summary>
    /// <param name="entity">The entity to be validated against.</param>
    protected override bool InternalValidateAgainstEntity(ReferralOutboundBLL entity)
    {
      // This check passes only when the model and the entity belong to the same patient. For
      // example, a model with PatientId 5 checked against an entity with PatientId 7 returns
      // false.
      return PatientId == entity.PatientId;
    }
    #endregion Overrides 

    #region Properties (1) 

    /// <summary>
    /// The Diagnoses to associate with the Outbound Referral.
    /// </summary>
    [TypeScriptCodeGenReference("ReferralDiagnosis", "", false)]
    [PropertyDescription(Label = "Diagnoses")]
    public List<ReferralDiagnosisModel> Diagnoses { get; set; }
    #endregion Properties 
  }

  /// <summary>
  /// An Inbound Referral Model.
  /// </summary>
  [TypeScriptCodeGen]
  public class ReferralInboundModel : ReferralInboundModelBase
  {
    #region Constructors (2) 

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralInboundModel"/> class.
    /// </summary>
    public ReferralInboundModel()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralInboundModel"/> class.
    /// </summary>
    /// <param name="bllObj">The BLL object to initialize the model with.</param>
    public ReferralInboundModel(ReferralInboundBLL bllObj) : base(bllObj)
    {
    }
    #endregion Constructors 

    #region Overrides (2) 

    /// <summary>
    /// Maps this model to the App Object.
    /// </summary>
    /// <param name="entity">The entity to be mapped to.</param>
    protected override void InternalMapToEntity(ReferralInboundBLL entity)
    {
      // Copies the inbound model's values onto the entity in the same way as the outbound model
      // does.
      Mapper.MapAll(this, entity, MapDirection.ToEntity);
    }

    /// <summary>
    /// An override to create the rules for validating the model against the entity.
    /// </summary>
    /// <param name="entity">The entity to be validated against.</param>
    protected override bool InternalValidateAgainstEntity(ReferralInboundBLL entity)
    {
      // As with outbound referrals, the check fails whenever the patient ids differ.
      return PatientId == entity.PatientId;
    }
    #endregion Overrides 
  }

  /// <summary>
  /// A Referral Diagnosis Model.
  /// </summary>
  [TypeScriptCodeGen]
  public sealed class ReferralDiagnosisModel : ReferralDiagnosisModelBase
  {
    #region Constructors (3) 

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralDiagnosisModel"/> class.
    /// </summary>
    public ReferralDiagnosisModel()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralDiagnosisModel"/> class.
    /// </summary>
    /// <param name="bllObj">The BLL object to create the model from.</param>
    public ReferralDiagnosisModel(ReferralDiagnosisBLL bllObj) : base(bllObj)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ReferralDiagnosisModel"/> class.
    /// </summary>
    /// <param name="from">The BLL object to create the model from.</param>
    public ReferralDiagnosisModel(DiagnosisBLL from)
    {
      // Copies only the diagnostic code id, code and descriptions from the encounter diagnosis.
      // Sequence, ReferralOutboundId and ReferralDiagnosisId keep their defaults unless the caller
      // sets them, as the encounter constructor does for Sequence.
      this.DiagnosticCodeId = from.DiagnosticCodeId;
      this.Code = from.Code;
      this.Description = from.Description;
      this.ShortDescription = from.ShortDescription;
    }
    #endregion Constructors 

    #region Overrides (2) 

    /// <summary>
    /// Maps this model to the App Object.
    /// </summary>
    /// <param name="entity">The entity to be mapped to.</param>
    protected override void InternalMapToEntity(ReferralDiagnosisBLL entity)
    {
      // Writes this diagnosis model's values onto the referral diagnosis entity.
      Mapper.MapAll(this, entity, MapDirection.ToEntity);
    }

    /// <summary>
    /// An override to create the rules for validating the model against the entity.
    /// </summary>
    /// <param name="entity">The entity to be validated against.</param>
    protected override bool InternalValidateAgainstEntity(ReferralDiagnosisBLL entity)
    {
      // A diagnosis model is accepted against an entity only when both carry the same
      // ReferralDiagnosisId.
      return ReferralDiagnosisId == entity.ReferralDiagnosisId;
    }
    #endregion Overrides 
  }

  /// <summary>
  /// Request to delete an outbound referral. When UpdateEncounterNote is true, the request also
  /// identifies the encounter note to update.
  /// </summary>
  [TypeScriptCodeGen]
  [CoverageExclude]
  public class DeleteReferralOutboundModel : ModelBase
  {
    /// <summary>
    /// The attribute does not mark this as required, but InternalValidate requires it whenever
    /// UpdateEncounterNote is true.
    /// </summary>
    [PropertyDescription(Label = "Encounter Note Id")]
    public int? EncounterNoteId { get; set; }

    /// <summary>
    /// Validation checks this row version only when the note is being updated, and then rejects
    /// both null and empty strings.
    /// </summary>
    [PropertyDescription(Label = "Row Version")]
    public string EncounterNoteRowVersion { get; set; }

    [PropertyDescription(Label = "Referral Outbound Id", Required = true)]
    public int? ReferralOutboundId { get; set; }

    /// <summary>
    /// Only an explicit true triggers the note checks. A null or false value skips them.
    /// </summary>
    [PropertyDescription(Label = "Update Encounter Note", Required = true)]
    public bool? UpdateEncounterNote { get; set; }

    /// <summary>
    /// Copies the four values onto the delete argument exactly as they stand. No validation runs
    /// here, so null values pass straight through to the argument.
    /// </summary>
    public DeleteReferralOutboundArg ToDeleteLabArg()
    {
      return new DeleteReferralOutboundArg
      {
        EncounterNoteId = EncounterNoteId,
        EncounterNoteRowVersion = EncounterNoteRowVersion,
        ReferralOutboundId = ReferralOutboundId,
        UpdateEncounterNote = UpdateEncounterNote
      };
    }

    protected override bool InternalValidate()
    {
      // The base checks run first, but their return value is not used. The result comes from the
      // ValidationErrors count after the extra rules below.
      base.InternalValidate();

      // Comparing the nullable bool with true treats null the same as false, so neither value adds
      // a note requirement.
      if (UpdateEncounterNote == true)
      {
        // Each missing note field adds its own error, so both problems can be reported together.
        // For example, UpdateEncounterNote true, EncounterNoteId null and a row version of ""
        // produce two errors.
        if (EncounterNoteId == null)
        {
          this.ValidationErrors.Add(new PropertyValidationError(
            "Encounter Note Id is required when updating an Encounter Note.", "EncounterNoteId"));
        }
        if (string.IsNullOrEmpty(EncounterNoteRowVersion))
        {
          this.ValidationErrors.Add(new PropertyValidationError(
            "Encounter Note Row Version is required when updating an Encounter Note.", "EncounterNoteRowVersion"));
        }
      }

      // Returns true only when neither the base checks nor the note rules have left any entries in
      // ValidationErrors.
      return ValidationErrors.Count == 0;
    }
  }

  /// <summary>
  /// A basic add/update Referral Outbound Model.
  /// </summary>
  public class ReferralOutboundAddUpdateBaseModel : ModelBase
  {
    /// <summary>
    /// Marked required, and it controls whether EncounterNoteId and EncounterNoteRowVersion are
    /// required by InternalValidate.
    /// </summary>
    [PropertyDescription(Label = "Update Encounter Note", Required = true)]
    public bool? UpdateEncounterNote { get; set; }

    /// <summary>
    /// Optional in its description, but required during validation when UpdateEncounterNote is
    /// true.
    /// </summary>
    [PropertyDescription(Label = "Encounter Note Id")]
    public int? EncounterNoteId { get; set; }

    /// <summary>
    /// Must be non-empty during validation when UpdateEncounterNote is true, and is otherwise not
    /// checked here.
    /// </summary>
    [PropertyDescription(Label = "Encounter Note Row Version")]
    public string EncounterNoteRowVersion { get; set; }

    /// <summary>
    /// DateIssued is one of the fields described as required. The outbound model's constructors
    /// always set it, either to the server clock or to the facility time passed in.
    /// </summary>
    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Date Issued", Hint = "The date that the Outbound Referral was issued.", Required = true, Scale = 0)]
    public DateTime? DateIssued { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.Date, Label = "Scheduled Appointment Date", Hint = "The date that the Appointment was scheduled with the Referred To provider.", Required = false, Scale = 0)]
    public DateTime? ScheduledApptDate { get; set; }

    /// <summary>
    /// ReferredByProvider is required by its description. The encounter constructor of the outbound
    /// model fills it from the encounter's provider.
    /// </summary>
    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Referred By", Hint = "The Provider that referred the Patient to an Outside Provider.", Required = true, Scale = 0)]
    public int? ReferredByProvider { get; set; }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Referred To", Hint = "The Outside Provider that the Patient was Referred to.", Required = true, Scale = 0)]
    public int? ReferredToProvider { get; set; }

    [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.String, Label = "Urgency", Hint = "The Urgency of the Referral or how quickly the Patient should be seen.", Required = false, Scale = 0)]
    public string Urgency { get; set; }

    [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.String, Label = "Scope", Hint = "The Scope of the Referral.  The services that are being authorized by the Referral.", Required = false, Scale = 0)]
    public string Scope { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Note", Hint = "A general note related to the Referral.", Required = false, Scale = 0)]
    public string Note { get; set; }

    /// <summary>
    /// The transport method is held as a nullable ReferralTransport enum value rather than a
    /// free-text string.
    /// </summary>
    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Transport Type", Hint = "The method that the Referral is being provided to the Referred to the Provider.", Required = false, Scale = 0)]
    public ReferralTransport? TransportType { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Valid Start Date", Hint = "The date that the Referral is valid from.", Required = false, Scale = 0)]
    public DateTime? ValidStartDate { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Valid End Date", Hint = "The date that the Referral is valid to.", Required = false, Scale = 0)]
    public DateTime? ValidEndDate { get; set; }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "# of Visits", Hint = "The authorized number of visits with the Referred To Provider.", Required = false, Scale = 0)]
    public int? NumberOfVisits { get; set; }

    [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.String, Label = "Patient Plan", Hint = "The Patient Plan that the Outbound Referral was generated for.", Required = false, Scale = 0)]
    public string InsurancePlan { get; set; }

    [PropertyDescription(MaxLength = 40, LogicalFieldType = LogicalFieldType.String, Label = "Policy Number", Hint = "The Policy Number for the Insurance Plan selected.", Required = false, Scale = 0)]
    public string PlanPolicyNumber { get; set; }

    [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.String, Label = "Active Problems", Hint = "Description of Patient's Active Problems.", Required = false, Scale = 0)]
    public string ActiveProblems { get; set; }

    [PropertyDescription(MaxLength = 2000, LogicalFieldType = LogicalFieldType.String, Label = "Other Clinical Data", Hint = "Other Clinical Data related to the Patient.", Required = false, Scale = 0)]
    public string OtherClinicalData { get; set; }

    [PropertyDescription(MaxLength = 200, LogicalFieldType = LogicalFieldType.String, Label = "Injury Type", Hint = "If the Referral is related to an injury, the type of injury.", Required = false, Scale = 0)]
    public string InjuryType { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Injury Detail", Hint = "Details related to the injury.", Required = false, Scale = 0)]
    public string InjuryDetail { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Injury Date", Hint = "The date of the injury.", Required = false, Scale = 0)]
    public DateTime? InjuryDate { get; set; }

    [PropertyDescription(MaxLength = 9, LogicalFieldType = LogicalFieldType.String, Label = "Injury State", Hint = "The state in which the injury occurred.", Required = false, Scale = 0)]
    public int? InjuryState { get; set; }

    /// <summary>
    /// This and the following record flags are described as required yes/no values. The outbound
    /// model's default constructor starts each of them as false.
    /// </summary>
    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Progress Notes", Hint = "Indicates if Progress Notes should be sent in conjunction with the Referral.", Required = true, Scale = 0)]
    public bool? ProgressNotes { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Problem List", Hint = "Indicates if the Patient's Problem List should be sent in conjunction with the Referral.", Required = true, Scale = 0)]
    public bool? ProblemList { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Xray Copies", Hint = "Indicates if any Xray Copies should be sent in conjunction with the Referral.", Required = true, Scale = 0)]
    public bool? XrayCopies { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Radiology Reports", Hint = "Indicates if Radiology Reports should be sent in conjunction with the Referral.", Required = true, Scale = 0)]
    public bool? RadiologyReports { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Laboratory Results", Hint = "Indicates if Laboratory Reports should be sent in conjunction with the Referral.", Required = true, Scale = 0)]
    public bool? LaboratoryResults { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Drug Lists", Hint = "List of Drugs related to a Patient that should be sent with the Outbound Referral.", Required = true, Scale = 0)]
    public bool? DrugLists { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Other Records", Hint = "Details related to any additional records that should be sent in conjunction with the Referral.", Required = false, Scale = 0)]
    public string OtherRecords { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Record Start Date", Hint = "The Start Date for any additional records that should be sent in conjunction with the Referral.", Required = false, Scale = 0)]
    public DateTime? RecordStartDate { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Record End Date", Hint = "The End Date for any additional records that should be sent in conjunction with the Referral.", Required = false, Scale = 0)]
    public DateTime? RecordEndDate { get; set; }

    /// <summary>
    /// The after-visit instructions from here through ScheduleOwnVisit are required yes/no values,
    /// and the outbound default constructor sets each to false.
    /// </summary>
    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Call After Visit", Hint = "Indicates if the Patient should call following the visit with the Referred To Provider.", Required = true, Scale = 0)]
    public bool? CallAfterVisit { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Send Periodic Reports", Hint = "Indicates if the Referred To Provider should Send Periodic Reports to the Referring Provider.", Required = true, Scale = 0)]
    public bool? SendPeriodicReports { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Send Written Report", Hint = "Indicates if the Referred To Provider should Send a Written Report to the Referring Provider.", Required = true, Scale = 0)]
    public bool? SendWrittenReport { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "See Nurse to Schedule", Hint = "Indicates if the Patient should see a Nurse to schedule the appointment with the Referred To Provider.", Required = true, Scale = 0)]
    public bool? SeeNurseToSchedule { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Schedule Own Visit", Hint = "Indicates if the Patient should schedule their own appointment with the Referred To Provider.", Required = true, Scale = 0)]
    public bool? ScheduleOwnVisit { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.DateTime, Label = "Follow Up Date", Hint = "The date that follow up should be done related to the Outbound Referral.", Required = false, Scale = 0)]
    public DateTime? FollowUpDate { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Declined to Followup", Hint = "Indicates if the Patient has Declined to Follow-up on the Referral.", Required = true, Scale = 0)]
    public bool? DeclinedToFollowup { get; set; }

    /// <summary>
    /// KeptAppointment and ReceivedResponse are the only yes/no fields here described as not
    /// required. The outbound default constructor leaves both null.
    /// </summary>
    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Kept Appointment", Hint = "Indicates if the Patient kept the appointment with the Referred To Provider.", Required = false, Scale = 0)]
    public bool? KeptAppointment { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Received Response", Hint = "Indicates if a Response was received from the Referred To Provider.", Required = false, Scale = 0)]
    public bool? ReceivedResponse { get; set; }

    /// <summary>
    /// FlagForTracking is required and starts as false in the outbound default constructor.
    /// TrackingComments below is optional free text.
    /// </summary>
    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Flag for Tracking", Hint = "Indicates if the Outbound Referral should be tracked.", Required = true, Scale = 0)]
    public bool? FlagForTracking { get; set; }

    [PropertyDescription(MaxLength = -1, LogicalFieldType = LogicalFieldType.String, Label = "Tracking Comments", Hint = "General Tracking Comments related to the Outbound Referral.", Required = false, Scale = 0)]
    public string TrackingComments { get; set; }

    /// <summary>
    /// Active and Restricted are both required. A new outbound referral starts active and
    /// unrestricted.
    /// </summary>
    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Active", Hint = "Indicates if the Outbound Referral is active.", Required = true, Scale = 0)]
    public bool? Active { get; set; }

    [PropertyDescription(MaxLength = 1, LogicalFieldType = LogicalFieldType.String, Label = "Restricted", Hint = "Indicates if access to the Outbound Referral is restricted.", Required = true, Scale = 0)]
    public bool? Restricted { get; set; }

    /// <summary>
    /// The Diagnoses to associate with the Outbound Referral.
    /// </summary>
    [TypeScriptCodeGenReference("AddUpdateReferralDiagnosisModel", "", false)]
    [PropertyDescription(Label = "Diagnoses")]
    public List<AddUpdateReferralDiagnosisModel> Diagnoses { get; set; }

    /// <summary>
    /// Applies the same rule as the delete model. The base checks run first, then the encounter
    /// note id and row version become required when UpdateEncounterNote is true.
    /// </summary>
    protected override bool InternalValidate()
    {
      base.InternalValidate();

      // A null UpdateEncounterNote fails this test, so on its own it adds no note errors here.
      if (UpdateEncounterNote == true)
      {
        // A missing id and a missing row version are reported as separate errors, each tied to its
        // own property name.
        if (EncounterNoteId == null)
        {
          this.ValidationErrors.Add(new PropertyValidationError(
            "Encounter Note Id is required when updating an Encounter Note.", "EncounterNoteId"));
        }
        if (string.IsNullOrEmpty(EncounterNoteRowVersion))
        {
          this.ValidationErrors.Add(new PropertyValidationError(
            "Encounter Note Row Version is required when updating an Encounter Note.", "EncounterNoteRowVersion"));
        }
      }

      // The model is valid only when the ValidationErrors collection is empty after all checks.
      return ValidationErrors.Count == 0;
    }
  }
  #endregion Public Classes 
}
