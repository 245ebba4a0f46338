/*
 * Enumerations used as data-transfer values, where each member pairs an explicit integer with a
 * System.ComponentModel Description attribute that carries its readable label. The integers, not
 * the declaration order, fix each member's value, so members can be reordered freely, but changing
 * a number changes what any saved or transmitted integer means. Several enums list related
 * concepts under different numbering, so conversion between them has to go by name or an explicit
 * mapping rather than by casting the integer. None is marked [Flags], so each value stands for one
 * choice and not a combination.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
	 #region Enums

   /// <summary>
   /// States numbered 0 through 8 without gaps. Since an enum defaults to 0, a DTO whose status is
   /// never assigned reads as PendingSubmission. The Description holds the spaced label, e.g.
   /// AdditionalInformationRequested carries "Additional Information Requested".
   /// </summary>
   public enum AccommodationApplicationStatus
   {
    [Description("Pending Submission")]
    PendingSubmission = 0,
    [Description("Pending Review")]
    PendingReview = 1,
    [Description("Meeting Requested")]
    MeetingRequested = 2,
    [Description("Meeting Scheduled")]
    MeetingScheduled = 3,
    [Description("Pending Notification")]
    PendingNotification = 4,
    [Description("Completed")]
    Completed = 5,
    [Description("Incomplete")]
    Incomplete = 6,
    [Description("Additional Information Requested")]
    AdditionalInformationRequested = 7,
    [Description("Inactive")]
    Inactive = 8,
   }

   /// <summary>
   /// Two placements relative to an existing form; an unassigned value is Before (0).
   /// </summary>
   public enum AddFormPlacement
   {
    [Description("Before")]
    Before = 0,
    [Description("After")]
    After = 1,
   }

   /// <summary>
   /// Billing holds 5, after Other at 4, so sorting addresses by this value places Other ahead of
   /// Billing. An unassigned value reads as Primary.
   /// </summary>
   public enum AddressType
   {
    [Description("Primary")]
    Primary = 0,
    [Description("Permanent")]
    Permanent = 1,
    [Description("Temporary")]
    Temporary = 2,
    [Description("Employer")]
    Employer = 3,
    [Description("Other")]
    Other = 4,
    [Description("Billing")]
    Billing = 5,
   }

   /// <summary>
   /// Cancel scopes built from two choices: the selected appointment or all remaining ones, for one
   /// provider or for all providers. Values 0 to 3 follow that grid, e.g.
   /// AllRemainingApptsOneProvider is 2. Each Description repeats its member name verbatim instead
   /// of spaced text.
   /// </summary>
   public enum AdminApptCancelType
   {
    [Description("SelectedApptOneProvider")]
    SelectedApptOneProvider = 0,
    [Description("SelectedApptAllProviders")]
    SelectedApptAllProviders = 1,
    [Description("AllRemainingApptsOneProvider")]
    AllRemainingApptsOneProvider = 2,
    [Description("AllRemainingApptsAllProviders")]
    AllRemainingApptsAllProviders = 3,
   }

   /// <summary>
   /// The last member's Description is the short "NKA", so text taken from the Description differs
   /// from ToString(), which gives "NoKnownAllergies".
   /// </summary>
   public enum AllergyType
   {
    [Description("Allergen Group")]
    AllergenGroup = 0,
    [Description("Drug Name")]
    DrugName = 1,
    [Description("Ingredient")]
    Ingredient = 2,
    [Description("Custom")]
    Custom = 3,
    [Description("NKA")]
    NoKnownAllergies = 4,
   }

   /// <summary>
   /// Three change scopes, 0 to 2; an unassigned value is Single.
   /// </summary>
   public enum AllowableAppointmentChange
   {
    [Description("Single")]
    Single = 0,
    [Description("Series")]
    Series = 1,
    [Description("Recurrence")]
    Recurrence = 2,
   }

   /// <summary>
   /// Audit event catalogue with explicit, non-contiguous values. Casting an integer that no member
   /// holds, such as 26, to this type yields an unnamed value for which Enum.IsDefined returns
   /// false and ToString() returns the digits.
   /// </summary>
   public enum AppAuditEvent
   {
    [Description("Tag Applied")]
    TagApplied = 0,
    /// <summary>
    /// Check-in is 1 here but 0 in AppointmentAction, and none of the six in/out actions share
    /// numbers across the two enums, so a raw cast lands on the wrong event:
    /// AppointmentAction.CheckIn cast to AppAuditEvent gives TagApplied.
    /// </summary>
    [Description("Check In")]
    CheckIn = 1,
    [Description("Check Out")]
    CheckOut = 2,
    [Description("Scheduled")]
    Scheduled = 3,
    [Description("Moved")]
    Moved = 4,
    [Description("Cancelled")]
    Cancelled = 5,
    [Description("Tag Cleared")]
    TagCleared = 6,
    [Description("Encounter Finalized")]
    EncounterFinalized = 7,
    [Description("Encounter Locked")]
    EncounterLocked = 8,
    [Description("Encounter Unlocked")]
    EncounterUnlocked = 9,
    /// <summary>
    /// The label "Sign-Off" does not contain the member name, so a lookup by label and one by name
    /// find different strings.
    /// </summary>
    [Description("Sign-Off")]
    EncounterSignoff = 10,
    [Description("Cosign")]
    EncounterCosign = 11,
    [Description("Location Changed")]
    LocationChanged = 12,
    [Description("Exam In")]
    ExamIn = 13,
    [Description("Exam Out")]
    ExamOut = 14,
    [Description("Triage In")]
    TriageIn = 15,
    [Description("Triage Out")]
    TriageOut = 16,
    [Description("Viewed Appointment")]
    AppointmentViewed = 17,
    [Description("Viewed Patient Demographic Record")]
    DemographicsViewed = 18,
    [Description("Ordered Lab")]
    LabOrdered = 19,
    [Description("Modified Lab")]
    LabModified = 20,
    [Description("Cancelled Lab")]
    LabCancelled = 21,
    [Description("Collected Lab")]
    LabCollected = 22,
    [Description("Cleared Lab Collect Date")]
    LabCollectDateCleared = 23,
    [Description("Performed Lab")]
    LabPerformed = 24,
    [Description("Cleared Lab Perform Date")]
    LabPerformDateCleared = 25,
    /// <summary>
    /// Values jump from 25 to 27 here; no member holds 26.
    /// </summary>
    [Description("Printed  Lab Label")]
    LabLabelPrinted = 27,
    [Description("Printed Lab Results")]
    LabResultsPrinted = 28,
    [Description("Lab History Viewed")]
    LabHistoryViewed = 29,
    [Description("User Logged In")]
    LogIn = 30,
    [Description("User Logged Out")]
    LogOut = 31,
    [Description("Certified Lab")]
    LabCertified = 32,
    [Description("Viewed Patient Appointments")]
    AppointmentsViewed = 33,
    [Description("Modified Appointment")]
    AppointmentModified = 34,
    [Description("Appointment Deleted")]
    AppointmentDeleted = 35,
    [Description("Viewed Encounter")]
    EncounterViewed = 36,
    [Description("Added Form")]
    FormAdded = 37,
    [Description("Removed Form")]
    FormRemovied = 38,
    [Description("Created Encounter")]
    EncounterCreated = 39,
    [Description("Modified Encounter")]
    EncounterModified = 40,
    [Description("Modified Chart Note")]
    ChartNoteModified = 41,
    [Description("Printed Chart Note")]
    ChartNotePrinted = 42,
    /// <summary>
    /// 43 is unassigned before this member, and the matching AddendumFinished sits far off at 141,
    /// so the pair is not adjacent in numeric order.
    /// </summary>
    [Description("Addendum Started")]
    AddendumStarted = 44,
    [Description("Applied Diagnosis")]
    DiagApplied = 45,
    [Description("Deleted Diagnosis")]
    DiagDeleted = 46,
    [Description("Printed Outside Pharmacy Prescription")]
    MedicationPrinted = 47,
    [Description("Faxed Outside Pharmacy Prescription")]
    MedicationFaxed = 48,
    [Description("Applied Procedure")]
    ProcedureApplied = 49,
    [Description("Modified Procedure")]
    ProcedureModified = 50,
    [Description("Deleted Procedure")]
    ProcedureDeleted = 51,
    [Description("Ordered Radiology")]
    RadiologyOrdered = 52,
    [Description("Modified Radiology")]
    RadiologyModified = 53,
    /// <summary>
    /// 54 and 55 are unassigned before this member and 57 after it.
    /// </summary>
    [Description("Cancelled Radiology Order")]
    RadiologyOrderCancelled = 56,
    [Description("Printed Radiology Results")]
    RadiologyResultsPrinted = 58,
    [Description("Printed Radiology Label")]
    RadiologyLabelPrinted = 59,
    [Description("Viewed Radiology History")]
    RadiologyHistoryViewed = 60,
    [Description("Ordered Immunization")]
    ImmunizationOrdered = 61,
    [Description("Modified Immunization")]
    ImmunizationModified = 62,
    [Description("Cancelled Immunization")]
    ImmunizationCancelled = 63,
    [Description("Viewed Immunizations")]
    ImmunizationsViewed = 64,
    [Description("Viewed Medications")]
    MedicationsViewed = 65,
    [Description("Ordered Medication")]
    MedicationOrdered = 66,
    [Description("Filled Medication")]
    MedicationFilled = 67,
    [Description("Cancelled Medication")]
    MedicationCancelled = 68,
    [Description("Returned Medication To Stock")]
    MedicationReturnedToStock = 69,
    [Description("Renewal of Medication")]
    MedicationRenewal = 70,
    [Description("Refilled Medication")]
    MedicationRefill = 71,
    [Description("Deactived/Discontinued Medication")]
    MedicationDeactivated = 72,
    [Description("Modified Medication")]
    MedicationModified = 73,
    /// <summary>
    /// 74 is unassigned; values resume at 75.
    /// </summary>
    [Description("Changed Current Medication")]
    CurrentMedicationChanged = 75,
    [Description("Added Outside Medication")]
    OutsideMedicationAdded = 76,
    [Description("Modified Outside Medication")]
    OutsideMedicationModified = 77,
    [Description("Deactivated Outside Medication")]
    OutsideMedicationDeactivated = 78,
    [Description("Viewed Allergy List")]
    AllergyListViewed = 79,
    [Description("Added Allergy")]
    AllergyAdded = 80,
    [Description("Modified Allergy")]
    AllergyModified = 81,
    [Description("Deactived Allergy")]
    AllergyDeactivated = 82,
    /// <summary>
    /// 83 is unassigned; values resume at 84.
    /// </summary>
    [Description("Modified Patient Demographics")]
    PatientDemoModified = 84,
    [Description("Modified Additional Patient Demographics")]
    PatientAddlDemoModifed = 85,
    [Description("Viewed Alerts")]
    AlertsViewed = 86,
    [Description("Modified Alert")]
    AlertModified = 87,
    [Description("Deleted Alert")]
    AlertDeleted = 88,
    [Description("Viewed Secured Messages")]
    SecureMessagesViewed = 89,
    [Description("Modified Secured Message")]
    SecureMessageModified = 90,
    /// <summary>
    /// 91 is unassigned; values resume at 92, and from here to the end every integer up to 186 is
    /// used.
    /// </summary>
    [Description("Viewed Health Resources")]
    HealthResourcesViewed = 92,
    [Description("Provided Health Resource")]
    HealthResourceProvided = 93,
    [Description("Deleted Health Resource")]
    HealthResourceDeleted = 94,
    [Description("Viewed Images")]
    ImagesViewed = 95,
    [Description("Added Image")]
    ImageAdded = 96,
    [Description("Modified Image")]
    ImageModifed = 97,
    [Description("Deleted Image")]
    ImageDeleted = 98,
    [Description("Added Vital")]
    VitalAdded = 99,
    [Description("Viewed Vitals")]
    VitalsViewed = 100,
    [Description("Modified Vital")]
    VitalModified = 101,
    [Description("Deleted Vital")]
    VitalDeleted = 102,
    [Description("Viewed Inbound Referrals")]
    ReferralsInboundViewed = 103,
    [Description("Added Inbound Referral")]
    ReferralInboundAdded = 104,
    [Description("Deleted Inbound Referral")]
    ReferralInboundDeleted = 105,
    [Description("Modified Inbound Referral")]
    ReferralInboundModified = 106,
    [Description("Added Outbound Referral")]
    ReferralOutboundAdded = 107,
    [Description("Deleted Outbound Referral")]
    ReferralOutboundDeleted = 108,
    [Description("Modified Outbound Referral")]
    ReferralOutboundModified = 109,
    [Description("Printed Outbound Referral")]
    ReferralOutboundPrinted = 110,
    [Description("Viewed Problems")]
    ProblemsViewed = 111,
    [Description("Added Problem")]
    ProblemAdded = 112,
    [Description("Modified Problem")]
    ProblemModified = 113,
    [Description("Deleted Problem")]
    ProblemDeleted = 114,
    [Description("Added Hospitalization")]
    HospitalizationAdded = 115,
    [Description("Deleted Hospitalization")]
    HospitalizationDeleted = 116,
    [Description("Modified Hospitalization")]
    HospitalizationModified = 117,
    [Description("Added Trauma")]
    TraumaAdded = 118,
    [Description("Modified Trauma")]
    TraumaModified = 119,
    [Description("Deleted Trauma")]
    TraumaDeleted = 120,
    [Description("Added Social History")]
    SocialHistoryAdded = 121,
    [Description("Modified Social History")]
    SocialHistoryModified = 122,
    [Description("Deleted Social History")]
    SocialHistoryDeleted = 123,
    [Description("Added Family History")]
    FamilyHistoryAdded = 124,
    [Description("Modified Family History")]
    FamilyHistoryModifed = 125,
    [Description("Deleted Family History")]
    FamilyHistoryDeleted = 126,
    [Description("Added Surgery")]
    SurgeryAdded = 127,
    [Description("Modified Surgery")]
    SurgeryModified = 128,
    [Description("Deleted Surgery")]
    SurgeryDeleted = 129,
    [Description("OB-GYN Added")]
    OBGYNAdded = 130,
    [Description("OB-GYN Deleted")]
    OBGYNDeleted = 131,
    [Description("OB-GYN Modified")]
    OBGYNModified = 132,
    [Description("DUR Acknowledged")]
    DURAcknowledged = 133,
    [Description("Patient Procedures Viewed")]
    ProcedureListViewed = 134,
    [Description("Encounters Viewed")]
    EncounterListViewed = 135,
    [Description("Charges Viewed")]
    ChargesViewed = 136,
    [Description("Viewed Portal Inbox")]
    PortalInboxViewed = 137,
    [Description("Viewed Outbound Referrals")]
    ReferralsOutboundViewed = 138,
    /// <summary>
    /// Shares its name with AppointmentStatus.NoShow but not its number: 139 here versus 8 there.
    /// </summary>
    [Description("No Show")]
    NoShow = 139,
    [Description("Label Printed")]
    LabelPrinted = 140,
    [Description("Addendum Finished")]
    AddendumFinished = 141,
    [Description("Alert Letter Printed")]
    AlertLetterPrinted = 142,
    [Description("Patient Statement Printed")]
    PatientStatementPrinted = 143,
    [Description("Patient Receipt Printed")]
    PatientReceiptPrinted = 144,
    [Description("Claim Printed")]
    ClaimPrinted = 145,
    [Description("Patient Immunization History Printed")]
    PatientImmHistoryPrinted = 146,
    [Description("Patient Summary Report Printed")]
    PatientSummaryPrinted = 147,
    [Description("Patient Images Printed")]
    PatientImagesPrinted = 148,
    [Description("Patient Form Printed")]
    PatientFormPrinted = 149,
    [Description("Patient Appointment Form Printed")]
    PatientApptFormPrinted = 150,
    [Description("Patient Lab Form Printed")]
    PatientLabFormPrinted = 151,
    [Description("Scenario Applied")]
    ScenarioApplied = 152,
    [Description("Deleted Encounter")]
    EncounterDeleted = 153,
    [Description("Patient Payment Report Printed")]
    PatientPaymentReportPrinted = 154,
    [Description("E-Claim Generated")]
    EClaimGenerated = 155,
    [Description("Patient Logs Viewed")]
    PatientLogsViewed = 156,
    [Description("Patient Portal Logon")]
    PatientPortalLogon = 157,
    [Description("Patient Portal Logoff")]
    PatientPortalLogoff = 158,
    [Description("Load Restricted Patient Attempt")]
    LoadRestrictedPatientAttempt = 159,
    [Description("Viewed Sports Injuries")]
    ViewedSportsInjuries = 160,
    [Description("Logical Lock Deleted")]
    LogicalLockDeleted = 161,
    [Description("Encounter Summary Printed")]
    EncounterSummaryPrinted = 162,
    [Description("Purge Completed")]
    PurgeCompleted = 163,
    [Description("Printed Patient Flowsheet")]
    PatientFlowsheetPrinted = 164,
    [Description("Printed EPCS Access Privilege Change Report")]
    EPCSAccessPrivsReportPrinted = 165,
    [Description("Printed Controlled Substance Incident Report")]
    ControlledSubsIncRepPrinted = 166,
    [Description("Printed Controlled Substance Prescription Log Report")]
    ControlledSubsLogPrinted = 167,
    [Description("Infobutton Viewed")]
    InfobuttonViewed = 168,
    [Description("Infobutton Printed")]
    InfobuttonPrinted = 169,
    [Description("Emergency Access Requested")]
    EmergencyAccessRequested = 170,
    [Description("Version Mismatch")]
    VersionMismatch = 171,
    [Description("Dranelix Submission")]
    DranelixSubmission = 172,
    [Description("License Count Exceeded")]
    LicenseCountExceeded = 173,
    [Description("Invalid Login Attempt")]
    InvalidLoginAttempt = 174,
    [Description("PMP Run")]
    PMPRun = 175,
    [Description("PMP Viewed")]
    PMPViewed = 176,
    [Description("Viewed Patient Image")]
    PatientImageViewed = 177,
    [Description("Viewed Treatment Plan")]
    TreatmentPlanViewed = 178,
    [Description("Printed Treatment Plan")]
    TreatmentPlanPrinted = 179,
    [Description("Immunization Event Request Exemption")]
    ImmEventReqExemption = 180,
    [Description("Immunization Event Add Vaccination")]
    ImmEventAddVax = 181,
    [Description("Immunization Event Add Registry")]
    ImmEventAddRegistry = 182,
    [Description("Immunization Event Register Patient")]
    ImmEventRegisterPatient = 183,
    [Description("Filled Immunization")]
    ImmunizationFilled = 184,
    [Description("Fax Image Indexed")]
    FaxImageIndexed = 185,
    /// <summary>
    /// Highest declared value; a new event appended after it needs a number not used above, such as
    /// 187.
    /// </summary>
    [Description("EPCS Authorization/De-Authorization")]
    EPCSAuthDeAuth = 186,
  }

   /// <summary>
   /// Six actions numbered 0 to 5 in in/out pairs, so for an even value n the value n+1 is the
   /// matching out action, e.g. ExamIn 2 pairs with ExamOut 3.
   /// </summary>
   public enum AppointmentAction
   {
    [Description("Check-In")]
    CheckIn = 0,
    [Description("Check-Out")]
    CheckOut = 1,
    [Description("Exam-In")]
    ExamIn = 2,
    [Description("Exam-Out")]
    ExamOut = 3,
    [Description("Triage-In")]
    TriageIn = 4,
    [Description("Triage-Out")]
    TriageOut = 5,
   }

   /// <summary>
   /// The slip sources run Patient 0, Group 1, Admin 2, while AppointmentKind runs Patient 0, Admin
   /// 1, Group 2, so AppointmentKind.Admin (1) cast to this type gives GroupApptSlip.
   /// </summary>
   public enum AppointmentChangeSource
   {
    [Description("PatientApptSlip")]
    PatientApptSlip = 0,
    [Description("GroupApptSlip")]
    GroupApptSlip = 1,
    [Description("AdminApptSlip")]
    AdminApptSlip = 2,
    [Description("SchedulingWorkplace")]
    SchedulingWorkplace = 3,
    [Description("RecurrenceUpdate")]
    RecurrenceUpdate = 4,
   }

   /// <summary>
   /// Three kinds; an unassigned value is Patient (0).
   /// </summary>
   public enum AppointmentKind
   {
    [Description("Patient")]
    Patient = 0,
    [Description("Admin")]
    Admin = 1,
    [Description("Group")]
    Group = 2,
   }

   /// <summary>
   /// Numbering jumps from Cancelled (2) to NoShow (8); no member holds 3 through 7, so the integer
   /// 5 cast to this type is an unnamed value. An unassigned status reads as Active.
   /// </summary>
   public enum AppointmentStatus
   {
    [Description("Active")]
    Active = 0,
    [Description("Bumped")]
    Bumped = 1,
    [Description("Cancelled")]
    Cancelled = 2,
    /// <summary>
    /// Holds 8, not the 3 that would follow Cancelled, so code must use the member rather than
    /// counting positions.
    /// </summary>
    [Description("No Show")]
    NoShow = 8,
   }

   /// <summary>
   /// No member means unset, so an unassigned field already reads as ToBeArchived and cannot be
   /// told apart from one set on purpose.
   /// </summary>
   public enum ArchiveStatus
   {
    [Description("To Be Archived")]
    ToBeArchived = 0,
    [Description("Archived")]
    Archived = 1,
    [Description("Restored")]
    Restored = 2,
   }

   /// <summary>
   /// Two locations, defaulting to LeftArm (0).
   /// </summary>
   public enum BPLocation
   {
    [Description("Left Arm")]
    LeftArm = 0,
    [Description("Right Arm")]
    RightArm = 1,
   }

   /// <summary>
   /// Three postures, 0 to 2; an unassigned value is Sitting.
   /// </summary>
   public enum BPPostural
   {
    [Description("Sitting")]
    Sitting = 0,
    [Description("Supine")]
    Supine = 1,
    [Description("Standing")]
    Standing = 2,
   }

   /// <summary>
   /// Default is ToBeBilled (0), so an unassigned field reads as awaiting billing rather than as
   /// NotBillable (3).
   /// </summary>
   public enum BillStatus
   {
    [Description("To Be Billed")]
    ToBeBilled = 0,
    [Description("Billed")]
    Billed = 1,
    [Description("Reversed")]
    Reversed = 2,
    [Description("Not Billable")]
    NotBillable = 3,
   }

   /// <summary>
   /// Eighteen categories, 0 to 17. Members 13 to 17 all carry "Group" in their Descriptions and
   /// sit together, so the test 13 &lt;= value &lt;= 17 picks them out, e.g. 15 is GroupClinic;
   /// CouplesTherapy sits just below at 12.
   /// </summary>
   public enum CCMHAppointmentCategory
   {
    [Description("Brief Screening or Walk-in")]
    BriefScreeningOrWalkin = 0,
    [Description("Initial clinical evaluation")]
    InitialClinicalEvaluation = 1,
    [Description("Individual psychotherapy/counseling")]
    IndividPsychotherapyCounseling = 2,
    [Description("Specialized individual treatment")]
    SpecializedIndividualTreatment = 3,
    [Description("Specialized treatment without a therapist")]
    SpecializedTxWithoutTherapist = 4,
    [Description("Psychiatric evaluation")]
    PsychiatricEvaluation = 5,
    [Description("Psychiatric follow-up")]
    PsychiatricFollowup = 6,
    [Description("Case management")]
    CaseManagement = 7,
    [Description("Psychological Testing or Assessment")]
    PsychologicalTestingAssessment = 8,
    [Description("Medical")]
    Medical = 9,
    [Description("Other individual")]
    OtherIndividual = 10,
    [Description("Other individual (client not present)")]
    OtherIndividClientNotPresent = 11,
    [Description("Couples therapy")]
    CouplesTherapy = 12,
    /// <summary>
    /// This label and the next two use an en dash, not a hyphen, so text compared against them must
    /// use that same character.
    /// </summary>
    [Description("Group – psychotherapy")]
    GroupPsychotherapy = 13,
    [Description("Group – workshop")]
    GroupWorkshop = 14,
    [Description("Group – clinic")]
    GroupClinic = 15,
    [Description("Other Group")]
    OtherGroup = 16,
    [Description("Other Group (Client not present)")]
    OtherGroupClientNotPresent = 17,
   }

   /// <summary>
   /// Pending (0) is the default; Denied (2) and Failed (3) are separate outcomes, so a check for
   /// "not approved" must cover both.
   /// </summary>
   public enum ChallengeStatus
   {
    [Description("Pending")]
    Pending = 0,
    [Description("Approved")]
    Approved = 1,
    [Description("Denied")]
    Denied = 2,
    [Description("Failed")]
    Failed = 3,
   }

   /// <summary>
   /// The default 0 is Normal, so an unassigned field reads as a normal result rather than NoResult
   /// (2).
   /// </summary>
   public enum ChestXrayResult
   {
    [Description("Normal")]
    Normal = 0,
    [Description("Abnormal")]
    Abnormal = 1,
    [Description("No Result")]
    NoResult = 2,
    [Description("See Image")]
    SeeImage = 3,
   }

   /// <summary>
   /// Each Description puts "By " before the label, e.g. Code carries "By Code", so these labels
   /// are not the plain member names.
   /// </summary>
   public enum ClinicalCodeSearchField
   {
    [Description("By Description")]
    Description = 0,
    [Description("By Short Description")]
    ShortDescription = 1,
    [Description("By Code")]
    Code = 2,
    [Description("By Input Code")]
    InputCode = 3,
   }
   /// <summary>
   /// Matches ClinicalCodeType for 0 to 3, but 4 is PatientHealth (label "Health Resource") here
   /// and Medication there, so casting 4 between the two changes its meaning.
   /// </summary>
   public enum ClinicalCodeSearchType
   {
    [Description("Procedure")]
    Procedure = 0,
    [Description("Immunization")]
    Immunization = 1,
    [Description("Laboratory")]
    Laboratory = 2,
    [Description("Radiology")]
    Radiology = 3,
    [Description("Health Resource")]
    PatientHealth = 4,
   }

   /// <summary>
   /// Three sources, 0 to 2; each label equals its member name.
   /// </summary>
   public enum ClinicalCodeSource
   {
    [Description("CPT")]
    CPT = 0,
    [Description("HCPCS")]
    HCPCS = 1,
    [Description("Other")]
    Other = 2,
   }

   /// <summary>
   /// Kinds 0 to 4. CodeFolderType puts Diagnosis at 0 and shifts these up by one, so
   /// ClinicalCodeType.Procedure (0) cast to CodeFolderType gives Diagnosis, and Radiology (3)
   /// gives Laboratory.
   /// </summary>
   public enum ClinicalCodeType
   {
    [Description("Procedure")]
    Procedure = 0,
    [Description("Immunization")]
    Immunization = 1,
    [Description("Laboratory")]
    Laboratory = 2,
    [Description("Radiology")]
    Radiology = 3,
    [Description("Medication")]
    Medication = 4,
   }

   /// <summary>
   /// Values 0 to 5 are Diagnosis plus the code categories, 6 to 8 split medication three ways
   /// under the labels "Local Inventory", "In-House" and "Outside Pharmacy", and 9 is
   /// TreatmentGroup. Because of that split, ClinicalCodeType.Medication has no single counterpart
   /// here.
   /// </summary>
   public enum CodeFolderType
   {
    [Description("Diagnosis")]
    Diagnosis = 0,
    [Description("Procedure")]
    Procedure = 1,
    [Description("Immunization")]
    Immunization = 2,
    [Description("Laboratory")]
    Laboratory = 3,
    [Description("Radiology")]
    Radiology = 4,
    [Description("PatientHealth")]
    PatientHealth = 5,
    [Description("Local Inventory")]
    LocalInventoryMedication = 6,
    [Description("In-House")]
    InHouseMedication = 7,
    [Description("Outside Pharmacy")]
    OutsidePharmMedication = 8,
    [Description("Treatment Group")]
    TreatmentGroup = 9,
   }

   /// <summary>
   /// Two kinds; the controlled one is 1, so an unassigned value reads as Compound, not
   /// CompoundControlled.
   /// </summary>
   public enum CompoundType
   {
    [Description("Compound")]
    Compound = 0,
    [Description("Controlled Compound ")]
    CompoundControlled = 1,
   }

   /// <summary>
   /// Pharmacy holds 4, after Other at 3, so Other does not mark the end of the numeric range.
   /// Default is Medical.
   /// </summary>
   public enum CoverageType
   {
    [Description("Medical")]
    Medical = 0,
    [Description("Dental")]
    Dental = 1,
    [Description("Vision")]
    Vision = 2,
    [Description("Other")]
    Other = 3,
    [Description("Pharmacy")]
    Pharmacy = 4,
   }

   /// <summary>
   /// Four sizes in ascending order 0 to 3 by their labels, so comparing values orders them by
   /// size, e.g. LargeAdult (2) &gt; RegularAdult (1).
   /// </summary>
   public enum CuffSize
   {
    [Description("Small Adult Cuff")]
    SmallAdult = 0,
    [Description("Regular Adult Cuff")]
    RegularAdult = 1,
    [Description("Large Adult Cuff")]
    LargeAdult = 2,
    [Description("Extra Large Adult (Thigh) Cuff")]
    ThighAdult = 3,
   }

   /// <summary>
   /// Members are numbered 1 to 5 rather than from 0. With no member at 0, default(DSMIVAxis),
   /// which an unassigned field holds, is an unnamed value: ToString() gives "0" and Enum.IsDefined
   /// returns false.
   /// </summary>
   public enum DSMIVAxis
   {
    [Description("I")]
    I = 1,
    [Description("II")]
    II = 2,
    [Description("III")]
    III = 3,
    [Description("IV")]
    IV = 4,
    [Description("V")]
    V = 5,
   }

   /// <summary>
   /// Three change kinds, 0 to 2; an unassigned value reads as Insert.
   /// </summary>
   public enum DataAuditType
   {
    [Description("Insert")]
    Insert = 0,
    [Description("Update")]
    Update = 1,
    [Description("Delete")]
    Delete = 2,
   }

   /// <summary>
   /// Ten type tags, 0 to 9. Money and Enum are tags of their own rather than aliases of Decimal or
   /// Int, so a switch over this type must handle each of the ten to cover every value.
   /// </summary>
   public enum DataType
   {
    [Description("Int")]
    Int = 0,
    [Description("Decimal")]
    Decimal = 1,
    [Description("VarChar2")]
    VarChar2 = 2,
    [Description("DateTime")]
    DateTime = 3,
    [Description("Boolean")]
    Boolean = 4,
    [Description("CLOB")]
    CLOB = 5,
    [Description("Binary")]
    Binary = 6,
    [Description("Money")]
    Money = 7,
    [Description("Enum")]
    Enum = 8,
    [Description("XML")]
    XML = 9,
   }

   /// <summary>
   /// Member names are short codes, and the Descriptions carry the full labels, e.g. FR carries
   /// "Freshman". The last member (5) is labelled "Unknown", yet an unassigned value is 0, so it
   /// reads as FR rather than as Unknown.
   /// </summary>
   public enum DranelixClassYear
   {
    [Description("Freshman")]
    FR = 0,
    [Description("Sophomore")]
    SO = 1,
    [Description("Junior")]
    JR = 2,
    [Description("Senior")]
    SR = 3,
    [Description("5th Year")]
    FY = 4,
    [Description("Unknown")]
    UK = 5,
   }

   #endregion
}
