/*
 * Declares fixed sets of named integer codes for the UI's data layer. Each member carries a
 * DescriptionAttribute holding a display label, which can differ from the member name:
 * ReturnedToStock, for example, is labelled "Returned To Stock". Nothing here reads the
 * attributes, so getting a label takes reflection over the member's field. Most enums pin their
 * values from 0, and the rest use C# numbering, where an unassigned member is one more than the
 * member before it. Several enums reuse member names with different numbers, so converting between
 * them must go by name, not by casting the integer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    /// Every label matches its member name, so ToString() and the description give the same text.
    /// Values run 0 to 9, and None at 0 is what an uninitialized field of this type holds.
    /// </summary>
    public enum LogicalFieldType
    {
        [Description("None")]
        None = 0,
        [Description("Money")]
        Money = 1,
        [Description("Phone")]
        Phone = 2,
        [Description("Zip")]
        Zip = 3,
        [Description("DateOnly")]
        DateOnly = 4,
        [Description("DateTime")]
        DateTime = 5,
        [Description("WebSite")]
        WebSite = 6,
        [Description("Email")]
        Email = 7,
        [Description("SSN")]
        SSN = 8,
        [Description("TimeOnly")]
        TimeOnly = 9,
    }
    /// <summary>
    /// Success is 0, so a default-initialized status reads as Success rather than Error.
    /// MustChooseLot at 2 is a third outcome, separate from Error.
    /// </summary>
    public enum LotCheckResultStatus
    {
        [Description("Success")]
        Success = 0,
        [Description("Error")]
        Error = 1,
        [Description("MustChooseLot")]
        MustChooseLot = 2
    };
    /// <summary>
    /// Zero is MTBCNotDetected, so a default value of this enum means that result. The detected
    /// outcomes split on the RIF part into 1, 2 and 3, and 4 is the invalid case.
    /// </summary>
    public enum MTBRIFResult
    {
        [Description("MTBC Not Detected")]
        MTBCNotDetected = 0,
        [Description("MTBC and RIF Detected")]
        MTBCandRIFDetected = 1,
        [Description("MTBC Detected and RIF Not Detected")]
        MTBCDetectedRIFNotDetected = 2,
        [Description("MTBC Detected and RIF Indeterminate")]
        MTBCDetectedRIFIndeterminate = 3,
        [Description("MTBC Invalid")]
        MTBCInvalid = 4
    }
    /// <summary>
    /// Values do not follow label order: Other is 2, Divorced is 3 and Unknown is 4, while the
    /// default 0 is Single.
    /// </summary>
    public enum MaritalStatus
    {
        [Description("Single")]
        Single = 0,
        [Description("Married")]
        Married = 1,
        [Description("Other")]
        Other = 2,
        [Description("Divorced")]
        Divorced = 3,
        [Description("Unknown")]
        Unknown = 4
    }
    /// <summary>
    /// Only two payload formats are declared, and a default value is 0, NCPDPEdifact.
    /// </summary>
    public enum MedPayloadType
    {
        [Description("NCPDP EDIFACT")]
        NCPDPEdifact = 0,
        [Description("NCPDP v2017071")]
        NCPDP20171 = 1,
    }
    /// <summary>
    /// Ordered is 0, so a field of this type holds Ordered until something sets it.
    /// </summary>
    public enum MedicationEntityType
    {
        [Description("Ordered")]
        Ordered = 0,
        [Description("Outside")]
        Outside = 1
    };
    public enum MedicationFavoriteOwner
    {
        [Description("Institution")]
        Institution = 0,
        [Description("User")]
        User = 1
    }
    /// <summary>
    /// Filled, Dispensed and ReturnedToStock take 0, 1 and 2. The spaced wording "Returned To
    /// Stock" exists only in the label.
    /// </summary>
    public enum MedicationFillStatus
    {
        [Description("Filled")]
        Filled = 0,
        [Description("Dispensed")]
        Dispensed = 1,
        [Description("Returned To Stock")]
        ReturnedToStock = 2
    }
    public enum MedicationStatus
    {
        [Description("Active")]
        Active = 0,
        [Description("Discontinued")]
        Discontinued = 1,
    }
    /// <summary>
    /// The labels add the words Pharmacy or Inventory, which the member names leave out. InHouse at
    /// 0 is the default.
    /// </summary>
    public enum MedicationType
    {
        [Description("In House Pharmacy")]
        InHouse = 0,
        [Description("Outside Pharmacy")]
        OutsidePharmacy = 1,
        [Description("Local Inventory")]
        LocalInventory = 2,
    }
    /// <summary>
    /// These are search filters, and AllExceptClosed at 0 has no counterpart in
    /// MsgConversationStatus. The shared names carry other numbers, so casting between the two
    /// enums maps them wrongly. For example, PendingClosure is 1 here, and casting 1 to
    /// MsgConversationStatus gives PendingResponse.
    /// </summary>
    public enum MsgConversationSearchStatus {
        [Description("All Except Closed")]
        AllExceptClosed = 0,
        [Description("Pending Closure")]
        PendingClosure = 1,
        [Description("Pending Receipt")]
        PendingReceipt = 2,
        [Description("Pending Response")]
        PendingResponse = 3,
        [Description("Closed")]
        Closed = 4
    };
    /// <summary>
    /// Values follow the order PendingReceipt 0, PendingResponse 1, PendingClosure 2, Closed 3. A
    /// comparison such as status &lt; Closed is therefore true for each of the other three states.
    /// </summary>
    public enum MsgConversationStatus {
        [Description("Pending Receipt")]
        PendingReceipt = 0,
        [Description("Pending Response")]
        PendingResponse = 1,
        [Description("Pending Closure")]
        PendingClosure = 2,
        [Description("Closed")]
        Closed = 3
    };
    /// <summary>
    /// There are eleven types, numbered 0 through 10. The labels of all but General and
    /// PatientInitiated end in Message, and Lab is labelled Laboratory Message.
    /// </summary>
    public enum MsgConversationType {
        [Description("General Correspondence")]
        General = 0,
        [Description("Clinical Message")]
        Clinical = 1,
        [Description("Billing Message")]
        Billing = 2,
        [Description("Scheduling Message")]
        Scheduling = 3,
        [Description("Immunization Message")]
        Immunization = 4,
        [Description("Pharmacy Message")]
        Pharmacy = 5,
        [Description("Laboratory Message")]
        Lab = 6,
        [Description("Radiology Message")]
        Radiology = 7,
        [Description("Patient Initiated")]
        PatientInitiated = 8,
        [Description("Accommodations Message")]
        Accommodations = 9,
        [Description("Case Tracking Message")]
        CaseTracking = 10
    };
    /// <summary>
    /// User is 0 here but 1 in MsgSenderType, and Patient is 1 here but 0 there. Casting a sender
    /// value to a recipient value therefore swaps the two. ParentalConsent at 2 has no sender
    /// counterpart.
    /// </summary>
    public enum MsgRecipientType {
        [Description("User")]
        User = 0,
        [Description("Patient")]
        Patient = 1,
        [Description("Parental Consent")]
        ParentalConsent = 2
    };
    /// <summary>
    /// None is 0, so a field left unset reads as None, not as a request for a receipt or a
    /// response.
    /// </summary>
    public enum MsgResponseAction
    {
        [Description("None")]
        None = 0,
        [Description("Verify Receipt")]
        VerifyReciept = 1,
        [Description("Response Required")]
        ResponseRequired = 2
    }
    public enum MsgSenderType {
        [Description("Patient")]
        Patient = 0,
        [Description("User")]
        User = 1
    };
    /// <summary>
    /// Only Mr is pinned at 0, and the rest count up by one, so Sister is 6. Father and Sister
    /// carry the labels Fr. and Sr. The label Sr. also appears on NameSuffix.Sr, so the text alone
    /// cannot tell those two apart.
    /// </summary>
    public enum NamePrefix {
        [Description("Mr.")]
        Mr = 0,
        [Description("Mrs.")]
        Mrs,
        [Description("Ms.")]
        Ms,
        [Description("Miss")]
        Miss,
        [Description("Dr.")]
        Dr,
        [Description("Fr.")]
        Father,
        [Description("Sr.")]
        Sister    
    };
    public enum NameSuffix
    {
        [Description("I")]
        I,
        [Description("II")]
        II,
        [Description("III")]
        III,
        [Description("IV")]
        IV,
        [Description("V")]
        V,
        [Description("Jr.")]
        Jr,
        [Description("Sr.")]
        Sr,
        [Description("MD")]
        MD,
        [Description("D.O.")]
        DO,
        [Description("D.P.M.")]
        DPM,
        [Description("D.C.")]
        DC,
        [Description("Ph.D.")]
        PHD,
        [Description("M.S.W.")]
        MSW,
        [Description("RD")]
        RD,
        [Description("RN")]
        RN,
        [Description("RNP")]
        RNP,
        [Description("RPH")]
        RPH,
        [Description("PA")]
        PA,
        [Description("LCSW")]
        LCSW,
        [Description("LPN")]
        LPN,
        [Description("OD")]
        OD,
        [Description("ANP")]
        ANP,
        [Description("ARNP")]
        ARNP,
        [Description("CFNP")]
        CFNP,
        [Description("CHES")]
        CHES,
        [Description("CMA")]
        CMA,
        [Description("CNS")]
        CNS,
        [Description("DPT")]
        DPT,
        [Description("DMD")]
        DMD,
        [Description("FNP")]
        FNP,
        [Description("Psy.D.")]
        PsyD,
        [Description("Ed.D.")]
        EdD,
        [Description("M.Ed.")]
        MEd,
        [Description("Ed.S.")]
        EdS,

        /// <summary>
        /// DDS is pinned at 35, so ND is 36 and the count continues to RDH at 55. Adding two
        /// members anywhere above would push EdS to 35, the same value as DDS. C# accepts that
        /// duplicate without complaint.
        /// </summary>
        [Description("DDS")]
        DDS=35,
        [Description("ND")]
        ND,
        [Description("PA-C")]
        PAC,
        [Description("PharmD")]
        PharmD,
        [Description("DSW")]
        DSW,
        [Description("NMD")]
        NMD,
        [Description("APNP")]
        APNP,
        [Description("MFT")]
        MFT,
        [Description("APRN")]
        APRN,
        [Description("PMHNP")]
        PMHNP,
        [Description("WHNP")]
        WHNP,
        [Description("BA")]
        BA,
        [Description("BS")]
        BS,
        [Description("NP")]
        NP,
        [Description("MS")]
        MS,
        [Description("PT")]
        PT,
        [Description("MA")]
        MA,
        [Description("BSW")]
        BSW,
        [Description("LPC")]
        LPC,
        [Description("LAC")]
        LAC,
        [Description("RDH")]
        RDH,
        /// <summary>
        /// BSN is pinned at 57 while RDH above is 55. CMT and every later member continue from 58.
        /// </summary>
        [Description("BSN")]
        BSN =57,
        [Description("CMT")]
        CMT,
        [Description("DNP ")]
        DNP,
        [Description("LCPC")]
        LCPC,
        [Description("CRNP")]
        CRNP,
        [Description("ACNP")]
        ACNP,
        /// <summary>
        /// PsyDPostdoctoralTrainee is 63 and PDT further down is 66. The two are separate members
        /// with separate labels, not one title under two names.
        /// </summary>
        [Description("PsyD Postdoctoral Trainee")]
        PsyDPostdoctoralTrainee,
        [Description("MPT")]
        MPT,
        [Description("MSPT")]
        MSPT,
        [Description("Post Doctoral Trainee")]
        PDT,
        [Description("LSW")]
        LSW,
        [Description("CPNP")]
        CPNP,
        [Description("AGNP-C")]
        AGNPC,
        [Description("ATC")]
        ATC,
        [Description("CNM")]
        CNM,
        /// <summary>
        /// Some members stand for combined credentials. The label lists several titles separated by
        /// commas, and the member name drops the punctuation, as with FNPPMHNP at 72 and RDLDCDE at
        /// 73.
        /// </summary>
        [Description("FNP, PMHNP")]
        FNPPMHNP,
        [Description("RD, LD, CDE")]
        RDLDCDE,
        [Description("NP, Student")]
        NPStudent,
        [Description("LD")]
        LD,
        [Description("CDE")]
        CDE,
        [Description("LMT")]
        LMT,
        [Description("Psych ARNP")]
        PsychARNP,
        [Description("LICSW")]
        LICSW,
        [Description("MS, ATC")]
        MSATC,
        [Description("RN-BSN")]
        RNBSN,
        /// <summary>
        /// RBFNPBC is 82 and carries the label "RN, FNP-BC". Code that needs the title text should
        /// read the label, not derive it from the member name.
        /// </summary>
        [Description("RN, FNP-BC")]
        RBFNPBC,
        [Description("LP")]
        LP,
        [Description("LPCC")]
        LPCC,
        [Description("LMFT")]
        LMFT,
        [Description("LMHC")]
        LMHC,
        /// <summary>
        /// MSNRN1 at 87 and MSNRN2 at 88 differ only in label punctuation: "MSN, RN" against
        /// "MSN-RN". The number suffix is what tells them apart in code.
        /// </summary>
        [Description("MSN, RN")]
        MSNRN1,
        [Description("MSN-RN")]
        MSNRN2,
        [Description("AMFT")]
        AMFT,
        [Description("LAMFT")]
        LAMFT,
        [Description("LCSW-C")]
        LCSWC,
        [Description("MS, LAT, ATC")]
        MSLATATC,
        [Description("LMSW")]
        LMSW,
        [Description("LCSW-R")]
        LCSWR,
        /// <summary>
        /// VII is 95 and VI is 96, long after V at 4. Sorting by value therefore does not put the
        /// roman numerals in sequence, and even places VII before VI.
        /// </summary>
        [Description("VII")]
        VII,
        [Description("VI")]
        VI,
        [Description("RN, PHN")]
        RNPHN,
        [Description("Program Assistant")]
        ProgramAssistant,
        [Description("FNP-BC")]
        FNPBC,
        [Description("CWP")]
        CWP,
        [Description("LPCC-S")]
        LPCCS,
        [Description("ABPP")]
        ABPP,
        [Description("Psy.D., ABPP")]
        PsyDABPP,
        [Description("Ph.D., ABPP")]
        PhDABPP,
        /// <summary>
        /// MAIntern is the last member, at 105. A member appended after it would take 106 without
        /// changing any existing value.
        /// </summary>
        [Description("MA Intern")]
        MAIntern
    }
    /// <summary>
    /// There are two icon choices, and Ok is the default 0.
    /// </summary>
    public enum NoResultsIcon
    {
        [Description("Ok")]
        Ok = 0,
        [Description("Unknown")]
        Unknown = 1
    }
    /// <summary>
    /// Values 0 to 2 add detail step by step: name, then form, then strength. NoKnownMedications at
    /// 3 and Custom at 4 come after them, so a test such as value &lt;= NameFormAndStrength selects
    /// just the three detail levels.
    /// </summary>
    public enum OutsideMedicationType
    {
        [Description("Name Only")]
        NameOnly = 0,
        [Description("Name and Form")]
        NameAndForm = 1,
        [Description("Name, Form, and Strength")]
        NameFormAndStrength = 2,
        [Description("No Known Medications")]
        NoKnownMedications = 3,
        [Description("Custom")]
        Custom = 4
    }
    /// <summary>
    /// ManualEntry is 0, so a default value reads as manual entry. The other source is 1.
    /// </summary>
    public enum OutsidePharmacySource
    {
        [Description("Manual Entry")]
        ManualEntry = 0,
        [Description("Dradara")]
        Dradara = 1
    }
    /// <summary>
    /// Six specialties take 0 to 5. TwentyFourHourStore spells its number out, while its label uses
    /// the digits "24 Hour".
    /// </summary>
    public enum OutsidePharmacySpecialty
    {
        [Description("Mail Order Pharmacy")]
        MailOrder = 0,
        /// <summary>
        /// The member name says "Dradara" but the label shown is only "Fax Pharmacy".
        /// </summary>
        [Description("Fax Pharmacy")]
        FaxPharmacyDradara = 1,
        [Description("Retail Pharmacy")]
        Retail = 2,
        [Description("Specialty Pharmacy")]
        Specialty = 3,
        [Description("Long-Term Care Pharmacy")]
        LongTermCare = 4,
        [Description("24 Hour Pharmacy")]
        TwentyFourHourStore = 5
    }
    /// <summary>
    /// PPDResult has the same four member names and values as QFTGResult, so a cast between the two
    /// keeps each result. NoResult at 3 is separate from Indeterminate at 2.
    /// </summary>
    public enum PPDResult
    {
        [Description("Negative")]
        Negative = 0,
        [Description("Positive")]
        Positive = 1,
        [Description("Indeterminate")]
        Indeterminate = 2,
        [Description("No Result")]
        NoResult = 3
    }
    /// <summary>
    /// Values rise from Informational 0 through Warning 1 to Critical 2, so a greater-than
    /// comparison ranks Critical above Warning and Warning above Informational.
    /// </summary>
    public enum PatientAlertCriticality
    {
        [Description("Informational")]
        Informational = 0,
        [Description("Warning")]
        Warning = 1,
        [Description("Critical")]
        Critical = 2
    }
    /// <summary>
    /// PatientAlertType matches PatientLogType by name and value from 0 to 4 but not at 5: here 5
    /// is SportsMedicine, and in PatientLogType it is Immunization. Only the first five values
    /// survive a cast between them, and CaseTracking and Accommodations have no log counterpart.
    /// </summary>
    public enum PatientAlertType
    {
        [Description("General")]
        General = 0,
        [Description("Clinical")]
        Clinical = 1,
        [Description("Financial")]
        Financial = 2,
        [Description("Scheduling")]
        Scheduling = 3,
        [Description("Counseling")]
        Counseling = 4,
        [Description("Sports Medicine")]
        SportsMedicine = 5,
        [Description("Case Tracking")]
        CaseTracking = 6,
        [Description("Accommodations ")]
        Accommodations = 7
    }
    public enum PatientLogType
    {
        [Description("General")]
        General = 0,
        [Description("Clinical")]
        Clinical = 1,
        [Description("Financial")]
        Financial = 2,
        [Description("Scheduling")]
        Scheduling = 3,
        [Description("Counseling")]
        Counseling = 4,
        [Description("Immunization ")]
        Immunization = 5
    }
    /// <summary>
    /// No value is pinned, so the members number 0 to 31 in declaration order, from Demographics at
    /// 0 to AddlDemographics at 31. Moving or inserting a member changes the number of every member
    /// below it.
    /// </summary>
    public enum PatientWPNavItemId
    {
        [Description("Demographics")]
        Demographics,
        [Description("Addresses")]
        Addresses,
        [Description("Guarantors")]
        Guarantors,
        [Description("Plans")]
        Plans,
        [Description("Eligibilities")]
        Eligibilities,
        [Description("Contacts")]
        Contacts,
        [Description("Immunization")]
        Immunization,
        [Description("Appointments")]
        Appointments,
        [Description("Charges")]
        Charges,
        [Description("Log")]
        Log,
        [Description("Alerts")]
        Alerts,
        [Description("Secure Messages")]
        SecureMessages,
        [Description("Sports")]
        Sports,
        [Description("Sports Injuries")]
        SportsInjuries,
        [Description("Forms")]
        Forms,
        [Description("Health Resources")]
        HealthResources,
        [Description("Images")]
        Images,
        [Description("Vitals")]
        Vitals,
        [Description("Allergies")]
        Allergies,
        [Description("Medications")]
        Medications,
        [Description("Referrals")]
        Referrals,
        [Description("Problem List")]
        ProblemList,
        [Description("Lab History")]
        LabHistory,
        [Description("Radiology History")]
        RadiologyHistory,
        [Description("Procedures")]
        Procedures,
        [Description("Analytics")]
        Analytics,
        [Description("Encounters")]
        Encounters,
        [Description("Flowsheets")]
        Flowsheets,
        [Description("Patient Chats")]
        PatientChats,
        [Description("Treatment Plans")]
        TreatmentPlans,
        [Description("Encounter Form")]
        EncounterFormPanel,
        [Description("Additional Demographics")]
        AddlDemographics
    }
    /// <summary>
    /// Eligibility is 0, so an unset plan type reads as Eligibility, not Commercial.
    /// </summary>
    public enum PlanType
    {
        [Description("Eligibility")]
        Eligibility = 0,
        [Description("Student Health Plan")]
        StudentHealthPlan = 1,
        [Description("Commercial")]
        Commercial = 2
    }
    /// <summary>
    /// Members number implicitly from General at 0 to Whiteboard at 35. Labels and names differ in
    /// places: PatientAlertWP is labelled Patient Alert Workplace, and the singular TreatmentPlan
    /// is labelled Treatment Plans.
    /// </summary>
    public enum PrefCategory
    {
        [Description("General")]
        General,
        [Description("Patient Workplace")]
        PatientWorkPlace,
        [Description("Test")]
        Test,
        [Description("Reports and Queries")]
        ReportsAndQueries,
        [Description("Custom Reports")]
        CustomReports,
        [Description("Custom Queries")]
        CustomQueries,
        [Description("Custom Data Analyses")]
        CustomDataAnalyses,
        [Description("Custom Insight Panels")]
        CustomInsightPanel,
        [Description("Security")]
        Security,
        [Description("Scheduling")]
        Scheduling,
        [Description("Dashboard")]
        Dashboard,
        [Description("Lookup Editor")]
        LookupEditor,
        [Description("Appointment Finder")]
        AppointmentFinder,
        [Description("Plans")]
        Plans,
        [Description("Secure Messaging")]
        SecureMessaging,
        [Description("Image Indexing")]
        ImageIndexing,
        [Description("Organization")]
        Organization,
        [Description("Clinical")]
        Clinical,
        [Description("Tasks")]
        Tasks,
        [Description("Referrals")]
        Referrals,
        [Description("Problem List")]
        ProblemList,
        [Description("Financial")]
        Financial,
        [Description("Immunization")]
        Immunization,
        [Description("Web Portal")]
        WebPortal,
        [Description("Patient Alert Workplace")]
        PatientAlertWP,
        [Description("I-Link")]
        ILink,
        [Description("Other Interfaces")]
        OtherInterfaces,
        [Description("Self Check-In")]
        SelfCheckIn,
        [Description("Other Workplaces")]
        OtherWorkplaces,
        [Description("TorsaNia")]
        TorsaNia,
        [Description("Counseling")]
        Counseling,
        [Description("Clinical Decision Support")]
        ClinicalDecisionSupport,
        [Description("Accommodations")]
        Accommodations,
        [Description("Case Tracking")]
        CaseTracking,
        [Description("Treatment Plans")]
        TreatmentPlan,
        [Description("Whiteboard")]
        Whiteboard
    }
    /// <summary>
    /// Implicit values run MachineUser 0, Machine 1, User 2, Role 3, Division 4, Site 5 and
    /// Institution 6. Any ordering or comparison by value follows this declaration order.
    /// </summary>
    public enum PrefLevel
    {
        [Description("MachineUser")]
        MachineUser,
        [Description("Machine")]
        Machine,
        [Description("User")]
        User,
        [Description("Role")]
        Role,
        [Description("Division")]
        Division,
        [Description("Site")]
        Site,
        [Description("Institution")]
        Institution
    }
    /// <summary>
    /// Members take String 0 through Blob 5 in declaration order, with Clob at 4 and Blob at 5.
    /// </summary>
    public enum PrefStorageType
    {
        [Description("String")]
        String,
        [Description("Int")]
        Int,
        [Description("Bool")]
        Bool,
        [Description("Date")]
        Date,
        [Description("Clob")]
        Clob,
        [Description("Blob")]
        Blob
    }
    /// <summary>
    /// Unknown is 0, so an unset status reads as Unknown rather than NotPregnant.
    /// </summary>
    public enum PregnancyStatus
    {
        [Description("Unknown")]
        Unknown = 0,
        [Description("Not Pregnant")]
        NotPregnant = 1,
        [Description("Pregnant")]
        Pregnant = 2
    }
    /// <summary>
    /// NotSigned is the default 0. Refused at 2 is a state of its own, separate from NotSigned.
    /// </summary>
    public enum PrivacyFormSignedState
    {
        [Description("Not Signed")]
        NotSigned = 0,
        [Description("Signed")]
        Signed = 1,
        [Description("Refused to Sign")]
        Refused = 2
    }
    /// <summary>
    /// Members take Encounter 0 through Radiology 4 in declaration order. The OutsideMedication
    /// label keeps the name unspaced.
    /// </summary>
    public enum ProblemLinkedItemType
    {
        [Description("Encounter")]
        Encounter,
        [Description("Medication")]
        Medication,
        [Description("OutsideMedication")]
        OutsideMedication,
        [Description("Lab")]
        Lab,
        [Description("Radiology")]
        Radiology
    }
    /// <summary>
    /// Implicit values run 0 to 14. Names shared with ProblemReviewType carry other numbers:
    /// Allergies is 4 here and 1 there. Map between the two enums by name.
    /// </summary>
    public enum ProblemListFolderType
    {
        [Description("Problems")]
        Problems,
        [Description("Active Problems")]
        ActiveProblems,
        [Description("Chronic Problems")]
        ChronicProblems,
        [Description("Inactive Problems")]
        InactiveProblems,
        [Description("Allergies and Intolerances")]
        Allergies,
        [Description("Medications")]
        Meds,
        [Description("Current Medications")]
        CurrentMeds,
        [Description("Inactive Medications")]
        InactiveMeds,
        [Description("Hospitalizations")]
        Hospitalizations,
        [Description("Traumas")]
        Traumas,
        [Description("Social History")]
        SocialHistory,
        [Description("Family History")]
        FamilyHistory,
        [Description("Surgeries")]
        Surgeries,
        [Description("OB-GYN History")]
        OBGYNHistory,
        [Description("PMP")]
        PMP
    }
    /// <summary>
    /// There are nine members, 0 to 8. Nothing here matches the active, chronic, inactive,
    /// current-medication or PMP folders of ProblemListFolderType.
    /// </summary>
    public enum ProblemReviewType
    {
        [Description("Problems")]
        Problems,
        [Description("Allergies")]
        Allergies,
        [Description("Medications")]
        Medications,
        [Description("Hospitalizations")]
        Hospitalizations,
        [Description("Traumas")]
        Traumas,
        [Description("Social History")]
        SocialHistory,
        [Description("Family History")]
        FamilyHistory,
        [Description("Surgeries")]
        Surgeries,
        [Description("OB-GYN History")]
        OBGYNHistory
    }
    /// <summary>
    /// Members take Mail 0 to Electronic 4. EMail and Electronic are pinned to the same numbers
    /// that implicit order would give them.
    /// </summary>
    public enum ReferralTransport
    {
        [Description("Mail")]
        Mail = 0,
        [Description("Fax")]
        Fax = 1,
        [Description("Patient Transport")]
        PatientTransport = 2,
        [Description("E-Mail")]
        EMail =3,
        [Description("Electronic")]
        Electronic =4
    }
    public enum ProblemSource
    {
        [Description("Reason")]
        Reason,
        [Description("Diagnosis")]
        Diagnosis,
        [Description("Custom")]
        Custom
    }
    /// <summary>
    /// Active is 0, Chronic 1 and Inactive 2. The matching folders in ProblemListFolderType are one
    /// higher: ActiveProblems 1, ChronicProblems 2, InactiveProblems 3.
    /// </summary>
    public enum ProblemStatus
    {
        [Description("Active")]
        Active,
        [Description("Chronic")]
        Chronic,
        [Description("Inactive")]
        Inactive
    }
    public enum QFTGResult
    {
        [Description("Negative")]
        Negative = 0,
        [Description("Positive")]
        Positive = 1,
        [Description("Indeterminate")]
        Indeterminate = 2,
        [Description("No Result")]
        NoResult = 3
    }
    /// <summary>
    /// Routine is the default 0. Values follow the declaration order Routine, Future, ASAP, STAT,
    /// so Future sorts before ASAP.
    /// </summary>
    public enum RadRequestStatus
    {
        [Description("Routine")]
        Routine = 0,
        [Description("Future")]
        Future = 1,
        [Description("ASAP")]
        ASAP = 2,
        [Description("STAT")]
        STAT = 3
    }
    public enum ReactionType
    {
        [Description("Allergy")]
        Allergy,
        [Description("Intolerance")]
        Intolerance
    }
    public enum Relationship
    {
        [Description("Self")]
        Self,
        [Description("Child")]
        Child,
        [Description("Spouse")]
        Spouse,
        [Description("Parent")]
        Parent,
        [Description("Guardian")]
        Guardian,
        [Description("Other")]
        Other
    }
    public enum ReportPublishContext
    {
        [Description("Patient")]
        Patient = 0,
        [Description("Encounter")]
        Encounter = 1
    }
    /// <summary>
    /// Standard is the default 0, and the other three members are fixed at 1 to 3.
    /// </summary>
    public enum RequisitionType
    {
        [Description("Standard")]
        Standard = 0,
        [Description("LabCorp")]
        LabCorp = 1,
        [Description("Quest")]
        Quest = 2,
        [Description("CLP")]
        CLP = 3
    }
    public enum ResultStatusType
    {
        [Description("Lab")]
        Lab = 0,
        [Description("Radiology")]
        Radiology = 1
    }
    /// <summary>
    /// Success is 0. NeedsConfirmation at 2 is an outcome separate from SchedulingError at 1.
    /// </summary>
    public enum SchedulingResult
    {
        [Description("Success")]
        Success = 0,
        [Description("SchedulingError")]
        SchedulingError = 1,
        [Description("NeedsConfirmation")]
        NeedsConfirmation = 2
    };
    /// <summary>
    /// Error is 0 and Warning is 1, so a default level reads as Error.
    /// </summary>
    public enum SchedulingExceptionLevel
    {
        [Description("Error")]
        Error = 0,
        [Description("Warning")]
        Warning = 1
    };
    /// <summary>
    /// MainApplication is the default 0. TorsaNia is 2 here but 29 in PrefCategory, so the shared
    /// name does not mean a shared value.
    /// </summary>
    public enum SchedulingSource
    {
        [Description("Main Application")]
        MainApplication = 0,
        [Description("Patient Portal")]
        PatientPortal = 1,
        [Description("TorsaNia")]
        TorsaNia = 2
    };
    public enum SignOffType
    {
        [Description("Sign Off")]
        SignOff = 0,
        [Description("Cosign")]
        Cosign = 1
    }
    public enum SnippetType
    {
        [Description("Encounter")]
        Encounter = 0,
        [Description("Secure Message")]
        SecureMessage = 1
    };
    /// <summary>
    /// Implicit values run Jpeg 0 through Png 5. Pdf at 4 is listed among the image formats, and
    /// each label matches its member name.
    /// </summary>
    public enum SupportedImageFormat
    {
        [Description("Jpeg")]
        Jpeg,
        [Description("Tiff")]
        Tiff,
        [Description("Gif")]
        Gif,
        [Description("Bmp")]
        Bmp,
        [Description("Pdf")]
        Pdf,
        [Description("Png")]
        Png
    }
}
