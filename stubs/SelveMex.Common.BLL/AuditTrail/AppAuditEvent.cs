// Stand-in for the framework's application audit events; members and values as the UI's Code/Data/TorsaNiaDTOs.cs holds them.
using System.ComponentModel;

namespace SelveMex.Common.BLL
{
    public enum AppAuditEvent
    {
        [Description("Tag Applied")]
        TagApplied = 0,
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
        [Description("EPCS Authorization/De-Authorization")]
        EPCSAuthDeAuth = 186,
        /// <summary>The server code's names for a sign-in and a refused one.</summary>
        Logon_Successful = LogIn,
        LogonFailed = InvalidLoginAttempt,
        UNLOCK_RECORD = LogicalLockDeleted,
        // The other names callers give the events.
        RenewalCreate = MedicationRenewal,
        DURConflict = DURAcknowledged,
        PATIENT_ACCESSED = DemographicsViewed,
        AccessedInfoButton = InfobuttonViewed,
        EPCS_ADMINISTRATIVE_ACTION_PERFORMED = EPCSAuthDeAuth,
    }
}
