/*
 * Maps names to fixed integer codes, from Patient = 0 up to ReactionSeverity = 524, and tags every
 * member with a System.ComponentModel DescriptionAttribute, which is why that namespace is
 * imported. Each number is set by hand, so the codes rise in source order but skip many integers,
 * and a member's code never depends on where it sits in the list. Most descriptions have no text;
 * most of the few that do speak of locking a table or all of one patient's records of a kind. The
 * type holds no logic, so callers read the codes by casting and the descriptions by reflection.
 */
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data
{
    /// <summary>
    ///  Codes that use LockType.
    /// </summary>
    public enum LockType
    {
        /// <summary>
        /// Patient is the only member set to 0, so default(LockType), an unassigned LockType field,
        /// and a cast of (LockType)0 all equal Patient rather than some "none" value. Moving this
        /// member or giving it another number changes what an uninitialized value means.
        /// </summary>
        [Description("locks the patient table")]
        Patient =0,

        /// <summary>
        /// TestPatient (1) and Patient (0) are separate codes, so a check or switch case for one
        /// never matches the other.
        /// </summary>
        [Description("Locks the test_patient table")]
        TestPatient= 1,

        /// <summary>
        /// TestPateintAddreses (2) and TestPatientAddress (37) are distinct integers despite the
        /// similar names; its description speaks of every address for one patient, while 37 carries
        /// no description text.
        /// </summary>
        [Description("Locks all the addresses for a single patient")]
        TestPateintAddreses= 2,

        /// <summary>
        /// From here on most members carry a DescriptionAttribute with no text. Only
        /// PatientAddresses (39), SlotTypes (43), PatientAllergies (190), PatientOutsideMedications
        /// (255), BenefitsMgmtCharges (343) and PatientFormsEvaluator (494) give one further down.
        /// </summary>
        [Description("")]
        Inst = 3,

        [Description("")]
        Site = 4,

        [Description("")]
        Division = 5,

        [Description("")]
        Plan = 6,

        [Description("")]
        TestGuarantor = 7,

        [Description("")]
        InstitutionAddress = 8,

        [Description("")]
        SiteAddress = 9,

        [Description("")]
        DivisionAddress = 10,

        /// <summary>
        /// PatientAddress (11) is a separate code from PatientAddresses (39), whose description
        /// covers all of a patient's addresses; handling one of them leaves the other unhandled.
        /// </summary>
        [Description("")]
        PatientAddress = 11,

        [Description("")]
        PatientMrn = 12,

        [Description("")]
        AvailResource = 13,

        [Description("")]
        PatientEmergencyContact = 14,

        [Description("")]
        Alert = 15,

        [Description("")]
        AcademicDivision = 16,

        [Description("")]
        Guarantor = 17,

        [Description("")]
        PatientPlan = 18,

        [Description("")]
        Ethnicity = 19,

        [Description("")]
        ResidenceStatus = 20,

        [Description("")]
        Consent = 21,

        [Description("")]
        PatientConsent = 22,

        [Description("")]
        PatientAccountCode =23,

        [Description("")]
        AcademicSchool = 24,

        [Description("")]
        FinderPref = 25,

        /// <summary>
        /// UserAccount (26) and UserAccountDivision (49) are unrelated integers; nothing in the
        /// enum ties a member to another with a longer name.
        /// </summary>
        [Description("")]
        UserAccount = 26,

        [Description("")]
        DravivelRole = 27,

        [Description("")]
        Country = 28,

        [Description("")]
        Preference = 29,

        [Description("")]
        State = 30,

        [Description("")]
        Machine = 31,

        [Description("")]
        QueryParameter = 32,

        [Description("")]
        Query = 33,

        [Description("")]
        Report = 34,

        [Description("")]
        ReportParameter = 35,

        [Description("")]
        ReportFolder = 36,

        [Description("")]
        TestPatientAddress = 37,

        [Description("")]
        LogicalLock = 38,

        /// <summary>
        /// The plural member is 39 and the singular PatientAddress is 11, so the two are neither
        /// adjacent nor ordered by name. The description text here is the one a reflection lookup
        /// on this field returns.
        /// </summary>
        [Description("Locks all of the addresses for a Pateint")]
        PatientAddresses = 39,

        [Description("")]
        QueryFolder = 40,

        [Description("")]
        Audit = 41,

        [Description("")]
        DravivelAudit = 42,

        /// <summary>
        /// SlotTypes (43) comes before SlotType (50) both in the source and in Enum.GetValues,
        /// which sorts by numeric value; per its description this is the code that covers all slots
        /// at once.
        /// </summary>
        [Description("Locks all of the slots for editing")]
        SlotTypes = 43,

        [Description("")]
        PasswordHistory = 44,

        [Description("")]
        PasswordEntry = 45,

        [Description("")]
        AppointmentType =46,

        [Description("")]
        ScheduleTemplateFolder =47,

        [Description("")]
        ScheduleTemplate= 48,

        [Description("")]
        UserAccountDivision= 49,

        /// <summary>
        /// After SlotType (50) no member holds 51, yet (LockType)51 still compiles and runs:
        /// Enum.IsDefined returns false for it and ToString gives "51" instead of a name.
        /// </summary>
        [Description("")]
        SlotType = 50,

        /// <summary>
        /// Appointment jumps to 52, and 53 through 64 have no members. Example:
        /// Enum.GetName(typeof(LockType), 60) returns null, and a GetField lookup by that value's
        /// text finds no field, so no Description can be read for it.
        /// </summary>
        [Description("")]
        Appointment = 52,

        /// <summary>
        /// DivisionAccess resumes at 65 and Schedule follows at 66; 67 is unnamed before
        /// ScheduleAllocation at 68.
        /// </summary>
        [Description("")]
        DivisionAccess =65,

        [Description("") ]
        Schedule = 66,

        [Description("")]
        ScheduleAllocation = 68,

        /// <summary>
        /// ApptReason (69), AppointmentApptReason (71), ReasonForAppointment (72) and
        /// AppointmentReason (73) are four distinct codes, with 70 unnamed between the first two.
        /// </summary>
        [Description("")]
        ApptReason = 69,

        [Description("")]
        AppointmentApptReason = 71,

        [Description("")]
        ReasonForAppointment = 72,

        [Description("")]
        AppointmentReason = 73,

        [Description("")]
        ServicePlace = 74,

        [Description("")]
        UserApptType= 75,

        [Description("")]
        Resources = 76,

        [Description("")]
        ReasonApptType = 77,

        [Description("")]
        CancellationReason = 78,

        [Description("")]
        DravivelUser = 79,

        [Description("")]
        DravivelResource = 80,

        [Description("")]
        AppointmentFinderSearch = 81,

        [Description("")]
        Assistant = 82,

        [Description("")]
        PatientAddlDemo = 83,

        [Description ("")]
        PatientAlert = 84,

        [Description("")]
        PatientAlertTag = 85,

        /// <summary>
        /// PlaceOFService (86) and ServicePlace (74) are separate values, and Enum.Parse matches
        /// names case-sensitively by default, so the exact spelling "PlaceOFService" is needed to
        /// parse this member.
        /// </summary>
        [Description("")]
        PlaceOFService = 86,

        [Description("")]
        Task = 87,

        [Description("")]
        TaskTag = 88,

        [Description("")]
        TaskLog = 89,

        [Description("")]
        TaskDravivelUser = 90,

        [Description("")]
        DravivelUserProxy = 91,

        [Description("")]
        DravivelUserProxyTask = 92,

        [Description("")]
        DravivelUserGroup = 93,

        [Description("")]
        DravivelUserGroupMember = 94,

        [Description("")]
        ProviderSpecialty = 95,

        [Description("")]
        OutsideProvider = 96,

        [Description("")]
        OutsideProviderNumber = 97,

        /// <summary>
        /// The SM members run 98 to 103 and the Msg members further down run 106 to 111; the two
        /// runs share suffixes but no numbers.
        /// </summary>
        [Description("")]
        SMConversation = 98,

        [Description("")]
        SMConversationComment = 99,

        [Description("")]
        SMMessage = 100,

        [Description("")]
        SMRecipient = 101,

        [Description("")]
        SMTemplate = 102,

        [Description("")]
        SMConversationStatus = 103,

        [Description("")]
        Code = 104,

        [Description("")]
        TypeOfService = 105,

        [Description("")]
        MsgConversation = 106,

        [Description("")]
        MsgConversationComment = 107,

        [Description("")]
        MsgMessage = 108,

        [Description("")]
        MsgConversationStatus = 109,

        [Description("")]
        MsgRecipient = 110,

        [Description("")]
        MsgTemplate = 111,

        [Description("")]
        ClinCode = 112,

        [Description("")]
        Container = 113,

        [Description("")]
        SpecimenType = 114,

        [Description("")]
        BodySite = 115,

        [Description("")]
        Storage = 116,

        [Description("")]
        Modifier = 117,

        [Description("")]
        PatientImage = 118,
        
        /// <summary>
        /// MsgPortalRecipient takes 126, leaving 119 through 125 unnamed after PatientImage (118).
        /// </summary>
        [Description("")]
        MsgPortalRecipient = 126,

        /// <summary>
        /// ImgType starts at 133, so 127 through 132 have no members; the image-related run then
        /// continues without a gap to 137.
        /// </summary>
        [Description("")]
        ImgType = 133,

        [Description("")]
        ImgTag = 134,

        [Description("")]
        ImgRole = 135,

        [Description("")]
        ImgAccess = 136,

        [Description("")]
        ImgRoleUser = 137,

        [Description("")]
        Vital = 138,

        [Description("")]
        TaskTagDivision = 139,

        [Description("")]
        TaskTagCompletionTag = 140,

        [Description("")]
        StockImage = 141,

        [Description("")]
        VitalRange = 142,

        [Description("")]
        UserLog = 143,

        [Description("")]
        DiagnosticCode = 144,

        /// <summary>
        /// ClinicalCode is 147, with 145 and 146 unnamed after DiagnosticCode (144); it is also a
        /// different code from ClinCode (112).
        /// </summary>
        [Description("")]
        ClinicalCode = 147,

        [Description("")]
        ProcedureCode = 148,

        [Description("")]
        RadiologyPanel = 149,

        [Description("")]
        ImmunizationReason = 150,

        [Description("")]
        ImmunizationRoute = 151,

        [Description("")]
        ImmunizationSite = 152,

        /// <summary>
        /// The Laboratory members (153 to 156) are one of three parallel runs, beside Container,
        /// SpecimenType, BodySite and Storage (113 to 116) and the Lab members (166 to 169); each
        /// run uses its own integers.
        /// </summary>
        [Description("")]
        LaboratoryContainer = 153,

        [Description("")]
        LaboratorySpecimenType = 154,

        [Description("")]
        LaboratoryBodySite = 155,

        [Description("")]
        LaboratoryStorage = 156,

        [Description("")]
        Panel = 157,

        [Description("")]
        ApptWaitList = 158,

        [Description("")]
        ReferralInbound = 159,

        [Description("")]
        Encounter = 160,

        /// <summary>
        /// Procedure is 162; 161 is unnamed, which lands right after Encounter (160).
        /// </summary>
        [Description("")]
        Procedure = 162,

        [Description("")]
        EncounterNote = 163,

        [Description("")]
        Diagnosis = 164,

        [Description("")]
        ProcedureDiagnosis = 165,

        [Description("")]
        LabContainer = 166,

        [Description("")]
        LabSpecimenType = 167,

        [Description("")]
        LabBodySite = 168,

        [Description("")]
        LabStorage = 169,

        [Description("")]
        Lab = 170,

        [Description("")]
        LabDiagnosis = 171,

        [Description("")]
        Interface = 172,

        [Description("")]
        LabResult = 173,

        [Description("")]
        InterfaceTask = 174,

        [Description("")]
        LabResultDetail = 175,

        [Description("")]
        PatientHealthResource = 176,

        [Description("")]
        EncounterPatientHealth = 177,

        [Description("")]
        Immunization =178,

        [Description("")]
        Radiology = 179,

        [Description("")]
        EncounterReason = 180,

        [Description("")]
        ImmunizationDiagnosis = 181,

        [Description("")]
        RadiologyDiagnosis = 182,

        [Description("")]
        ChartTemplate = 183,

        [Description("")]
        PatientAllergy = 184,

        [Description("")]
        AllergicReaction = 185,

        [Description("")]
        ReferralScope = 186,

        /// <summary>
        /// ReferrealUrgency (187) and ReferralUrgency (188) are two members with their own numbers;
        /// code testing for 188 does not match 187, and the reverse holds too.
        /// </summary>
        [Description("")]
        ReferrealUrgency = 187,

        [Description("")]
        ReferralUrgency = 188,

        [Description("")]
        ReferralOutbound = 189,

        /// <summary>
        /// PatientAllergies (190) differs from PatientAllergy (184); its description speaks of all
        /// a patient's allergies at once.
        /// </summary>
        [Description("Locks all the patient allergies for editing")]
        PatientAllergies = 190,

        [Description("")]
        ReferralDiagnosis = 191,

        [Description("")]
        ReferralInjuryType = 192,

        [Description("")]
        ReferralContactType = 193,

        [Description("")]
        ReferralContact = 194,

        /// <summary>
        /// Snippet is 196, so 195 is unnamed after ReferralContact (194).
        /// </summary>
        [Description("")]
        Snippet = 196,

        [Description("")]
        ProcedureModifier = 197,

        [Description("")]
        ImmunizationModifier = 198,

        [Description("")]
        LabModifier = 199,

        [Description("")]
        RadiologyModifier = 200,

        [Description("")]
        PregnancyStatus = 201,

        [Description("")]
        RadiologyResult = 202,

        [Description("")]
        ChartNoteTemplate = 203,

        [Description("")]
        ApptTypeDivision = 204,

        [Description("")]
        Problem = 205,

        [Description("")]
        ProblemNote = 206,

        [Description("")]
        ProblemActivity = 207,

        [Description("")]
        ProblemSeverity = 208,

        [Description("")]
        AppointmentTag =209,

        [Description("")]
        Hospitalization = 210,

        /// <summary>
        /// Trauma (211) sits directly above SocialHistory (212) with no blank line between them;
        /// the attribute above each member still belongs only to that member.
        /// </summary>
        [Description("")]
        Trauma = 211,
        [Description("")]
        SocialHistory = 212,

        [Description("")]
        FamilyHistory = 213,

        [Description("")]
        Surgery = 214,

        [Description("")]
        ObstetricHistory = 215,

        [Description("")]
        PatientProblem = 216,

        [Description("")]
        PatientHospitalization = 217,

        [Description("")]
        PatientTrauma = 218,

        [Description("")]
        PatientSocialHistory = 219,

        [Description("")]
        PatientFamilyHistory = 220,

        [Description("")]
        Relation = 221,

        [Description("")]
        PatientSurgery = 222,

        [Description("")]
        PatientObgynHistory = 223,

        [Description("")]
        Obgyn = 224,

        [Description("")]
        Timeline = 225,

        [Description("")]
        PatientProblemEncounter= 226,

        [Description("")]
        HealthResource = 227,

        [Description("")]
        EncNoteImage = 228,

        [Description("")]
        Location = 229,

        /// <summary>
        /// FrmGroup starts at 233, leaving 230 through 232 unnamed after Location (229).
        /// </summary>
        [Description("")]
        FrmGroup = 233,

        [Description("")]
        Frm = 234,

        [Description("")]
        FrmObject = 235,

        [Description("")]
        Object = 236,

        [Description("")]
        FrmObjectAction = 237,

        [Description("")]
        FrmNotApplicable = 238,

        [Description("")]
        NotApplicableReason = 239,

        [Description("")]
        ObjectGroup = 240,

        [Description("")]
        Medication = 241,

        [Description("")]
        MedicationDiagnosis = 242,

        [Description("")]
        Address = 243,

        [Description("")]
        FrmElement = 244,

        [Description("")]
        OutsidePharmacy = 245,

        [Description("")]
        LIPackagedInventory = 246,

        [Description("")]
        LILot = 247,

        [Description("")]
        LITransaction = 248,

        [Description("")]
        FormDivision = 249,

        [Description("")]
        MedicationFavorite = 250,

        [Description("")]
        InterfaceClinicalCode = 251,

        [Description("")]
        EncounterForm = 252,

        [Description("")]
        MedicationFavDivision = 253,

        [Description("")]
        PatientOutsideMedication = 254,

        /// <summary>
        /// PatientOutsideMedications (255) directly follows the singular PatientOutsideMedication
        /// (254); the description here speaks of all outside medications.
        /// </summary>
        [Description("Locks all outside medications for editing.")]
        PatientOutsideMedications = 255,

        [Description("")]
        PaymentType = 256,

        [Description("")]
        Charge = 257,

        [Description("")]
        PatientProblemMedication = 258,

        [Description("")]
        PatientProblemLab = 259,

        [Description("")]
        PatientProblemRadiology = 260,

        /// <summary>
        /// PatientProblemOutsideMed (261) and PatientProblemOutMed (262) are separate codes, so a
        /// switch needs a case for each to cover both.
        /// </summary>
        [Description("")]
        PatientProblemOutsideMed = 261,

        [Description("")]
        PatientProblemOutMed = 262,

        [Description("")]
        AppAudit = 263,

        [Description("")]
        Eligibility = 264,

        [Description("")]
        FeeSchedule = 265,

        [Description("")]
        PatientEligibility = 266,

        [Description("")]
        FeeScheduleItem = 267,

        [Description("")]
        Formulary = 268,

        [Description("")]
        FormularyItem = 269,

        /// <summary>
        /// MedicationFill (270) and MedicationFil (271) are different integers; Enum.Parse with
        /// "MedicationFil" returns 271, not 270.
        /// </summary>
        [Description("")]
        MedicationFill = 270,

        [Description("")]
        MedicationFil = 271,

        [Description("")]
        ChargeTransaction = 272,

        [Description("")]
        CostCenterType = 273,

        [Description("")]
        CostCenter = 274,

        [Description("")]
        Payment = 275,

        [Description("")]
        CreditCardType = 276,

        /// <summary>
        /// AdjustmentType is 279, skipping 277 and 278; FinTran (280) is followed by
        /// PrintPreference at 282, so 281 is unnamed too.
        /// </summary>
        [Description("")]
        AdjustmentType = 279,

        [Description("")]
        FinTran = 280,

        [Description("")]
        PrintPreference = 282,

        [Description("")]
        AdjustmentReason = 283,

        [Description("")]
        BursarExport = 284,

        [Description("")]
        Label = 285,

        [Description("")]
        TestProcess = 286,

        [Description("")]
        UpdateHistory = 287,

        /// <summary>
        /// ImmProgram is 289, leaving 288 unnamed after UpdateHistory (287).
        /// </summary>
        [Description("")]
        ImmProgram = 289,

        [Description("")]
        ImmComplTemplate = 290,

        [Description("")]
        ImmComplResult = 291,

        [Description("")]
        ImmDiseaseIncidence = 292,

        [Description("")]
        ImmExemption = 293,

        [Description("")]
        ImmExemptionReason = 294,

        [Description("")]
        ImmTiter = 295,

        [Description("")]
        ImmVaccination = 296,

        [Description("")]
        InterfaceTransform = 297,

        [Description("")]
        InterfaceTransport = 298,

        [Description("")]
        InterfaceFifo = 299,

        [Description("")]
        InterfaceAdtField = 300,

        [Description("")]
        ImmExposure = 301,

        [Description("")]
        ImmTBInfo = 302,

        [Description("")]
        CustomVaccinationType = 303,

        [Description("")]
        CustomVaccineType = 304,

        [Description("")]
        CustomVaccination = 305,

        /// <summary>
        /// CustomDiseaseType is 307, skipping 306; PortalSecurityQuestion below is 311, skipping
        /// 310.
        /// </summary>
        [Description("")]
        CustomDiseaseType = 307,

        [Description("")]
        WebAppointmentForm = 308,

        [Description("")]
        WebAppointmentDivInfo = 309,

        [Description("")]
        PortalSecurityQuestion = 311,

        [Description("")]
        PatientPortalInfo = 312,

        [Description("")]
        Scenario = 313,

        [Description("")]
        ScenarioCode = 314,

        [Description("")]
        ScenarioDivision = 315,

        [Description("")]
        ScenarioDiagnosis = 316,

        [Description("")]
        ScenarioCodeDiag = 317,

        [Description("")]
        ScenarioForm = 318,

        [Description("")]
        InterfaceComponent = 319,

        [Description("")]
        InterfaceQue = 320,

        [Description("")]
        InterfaceProviderInfo = 321,

        [Description("")]
        Claim = 322,

        [Description("")]
        ClaimItem = 323,

        [Description("")]
        PlanProviderInfo = 324,

        [Description("")]
        EncounterClaimInfo = 325,

        [Description("")]
        CmsClaimSetup = 326,

        [Description("")]
        InventoryLocation = 327,

        [Description("")]
        InterfaceTaskLab = 328,

        [Description("")]
        PatientForm = 329,

        [Description("")]
        ResultStatus = 330,

        [Description("")]
        AlertLetter = 331,

        [Description("")]
        InterfaceAdtProperty = 332,

        [Description("")]
        MedicationFillCharge = 333,

        [Description("")]
        MedicationFillChgInfo = 334,

        [Description("")]
        EclaimSetup = 335,

        [Description("")]
        QuestReportable = 336,

        [Description("")]
        QuestOrdcode = 337,

        [Description("")]
        AppointmentSeries = 338,

        [Description("")]
        InterfaceTaskRad = 339,

        [Description("")]
        BenefitClass = 340,

        [Description("")]
        BenefitClassCode = 341,

        [Description("")]
        BenefitClassDiag = 342,

        /// <summary>
        /// This description is the only one that speaks of charges, saying the patient is locked
        /// while benefits-management charges are computed; the member is reached by its number 343.
        /// </summary>
        [Description("Locks the patient so benefits management charges can be calculated")]
        BenefitsMgmtCharges = 343,

        [Description("")]
        ProviderSelfcheckinInfo = 344,

        [Description("")]
        Tooth = 345,

        [Description("")]
        ToothSurface = 346,

        [Description("")]
        AreaOralCavity = 347,

        [Description("")]
        ProcedureToothInfo = 348,

        [Description("")]
        ProcedureTooth = 349,

        [Description("")]
        ProcedureSurface = 350,

        [Description("")]
        DentalClaimSetup = 351,

        [Description("")]
        DivisionReasonForAppt = 352,

        [Description("")]
        CodeFolder = 353,

        [Description("")]
        CodeFolderItem = 354,

        [Description("")]
        CodeFolderDivision = 355,

        [Description("")]
        AdminApptType = 356,

        [Description("")]
        PatientSeries = 357,

        [Description("")]
        PatientQuery = 358,

        [Description("")]
        PatientQueryDivision = 359,

        [Description("")]
        AxisivProblem = 360,

        [Description("")]
        DiagnosisAxisivProblem = 361,

        [Description("")]
        ProblemReviewHistory = 362,

        [Description("")]
        CollectedLocation = 363,

        /// <summary>
        /// Race is 365, with 364 unnamed after CollectedLocation (363).
        /// </summary>
        [Description("")]
        Race = 365,

        [Description("")]
        PatientRace = 366,

        [Description("")]
        PreferredLanguage = 367,

        [Description("")]
        InterfaceComponentSched = 368,

        [Description("")]
        DradaraRegistration = 369,

        [Description("")]
        DradaraRenewal = 370,

        [Description("")]
        ImportDef = 371,

        [Description("")]
        DataAnalysisFolder = 372,

        [Description("")]
        DataAnalysis = 373,

        [Description("")]
        EncounterTag = 374,

        [Description("")]
        LabResultDetailTempl = 375,

        [Description("")]
        PatientLogTag = 376,

        [Description("")]
        PatientLog = 377,

        [Description("")]
        PatientSport = 378,

        [Description("")]
        Sport = 379,

        [Description("")]
        PatientInjury = 380,

        [Description("")]
        Injury = 381,

        [Description("")]
        BodyArea = 382,

        [Description("")]
        BodyPart = 383,

        [Description("")]
        InjurySite = 384,

        [Description("")]
        Position = 385,

        [Description("")]
        SportLevel = 386,

        [Description("")]
        FieldType = 387,

        [Description("")]
        InjuryActivity = 388,

        [Description("")]
        SportSeason = 389,

        [Description("")]
        Mechanism = 390,

        [Description("")]
        Environment = 391,

        [Description("")]
        SportSurface = 392,

        [Description("")]
        SportLocation = 393,

        [Description("")]
        Protection = 394,

        [Description("")]
        InjurySide = 395,

        [Description("")]
        InjuryAction = 396,

        [Description("")]
        InjurySeverity = 397,

        [Description("")]
        SportPosition = 398,

        [Description("")]
        SportActivity = 399,

        [Description("")]
        InjuryOnset = 400,

        [Description("")]
        SportStatus = 401,

        /// <summary>
        /// PatientRestrictedAccess is 403, skipping 402 after SportStatus (401).
        /// </summary>
        [Description("")]
        PatientRestrictedAccess = 403,

        [Description("")]
        CrossDivisionAccess = 404,

        [Description("")]
        ProcedurePatInjury = 405,

        /// <summary>
        /// Gems (407) and Gem (408) are two separate codes, and 406 is unnamed before them.
        /// </summary>
        [Description("")]
        Gems = 407,

        [Description("")]
        Gem = 408, 

        [Description("")]
        EntityWatcher = 409,

        [Description("")]
        EntityWatcherField = 410,

        [Description("")]
        InterfacePlanInfo = 411,

        [Description("")]
        PortalUploadCategory = 412,

        [Description("")]
        InsightPanel = 413,

        [Description("")]
        InsightPanelFolder = 414,

        [Description("")]
        FlowsheetFolder =415,

        [Description("")]
        FlowsheetTemplate = 416,

        /// <summary>
        /// PatientFlowsheet is 418, so 417 is unnamed between FlowsheetTemplate (416) and this
        /// member.
        /// </summary>
        [Description("")]
        PatientFlowsheet = 418,

        [Description("")]
        FlowsheetTemplateDiv = 419,

        [Description("")]
        FlowsheetTemplateFolder = 420,

        [Description("")]
        ImmunizationManufacturer = 421,

        [Description("")]
        Eob = 422,

        [Description("")]
        EobItem = 423,

        [Description("")]
        EobItemTransaction = 424,

        [Description("")]
        DravivelUserHistory = 425,

        /// <summary>
        /// EncounterPpdInfo is 427, leaving 426 unnamed after DravivelUserHistory (425).
        /// </summary>
        [Description("")]
        EncounterPpdInfo = 427,

        [Description("")]
        PpdDefault = 428,

        [Description("")]
        Holiday = 429,

        [Description("")]
        UserResourceFilter = 430,

        [Description("")]
        PreferredGender = 431,

        [Description("")]
        PatientChat =432,

        [Description("")]
        PatientChatMessage = 433,

        [Description("")]
        PatientChatQuestUser = 434,

        [Description("")]
        PatientChatQuestion =435,

        [Description("")]
        SubscaleScore = 436,

        [Description("")]
        KitTemplate = 437,

        [Description("")]
        KitTemplateItem = 438,

        [Description("")]
        Kit = 439,

        [Description("")]
        KitItem = 440,

        [Description("")]
        KitItemFill = 441,

        [Description("")]
        PatientFindHistory = 442,

        [Description("")]
        ScenarioPpd = 443,

        [Description("")]
        AppointmentLookup = 444,

        [Description("")]
        DravivelUserPatient = 445,

        [Description("")]
        ClientStatus = 446,

        [Description("")]
        PreferredPronoun = 447,

        [Description("")]
        PatientPreferredPronoun = 448,

        [Description("")]
        PatientEthnicity = 449,

        [Description("")]
        SexualOrientation = 450,

        [Description("")]
        PortalMsg = 451,

        [Description("")]
        SnippetDivision = 452,

        [Description("")]
        Accommodation = 453,

        [Description("")]
        Disability = 454,

        [Description("")]
        Term = 455,

        [Description("")]
        Year = 456,

        [Description("")]
        AccommodationApplication = 457,

        [Description("")]
        AccommodationApplicationForm = 458,

        [Description("")]
        PatientDisability = 459,

        [Description("")]
        PatientAccommodation = 460,

        [Description("")]
        AccommodationAppForm = 461,

        [Description("")]
        PatientInjuryNote = 462,

        [Description("")]
        EncounterInjury = 463,

        [Description("")]
        PatientCourse = 464,

        [Description("")]
        PatientCourseAccom = 465,

        [Description("")]
        TermRequest = 466,

        [Description("")]
        Exposure = 467,

        [Description("")]
        PatientInjuryEvent = 468,

        [Description("")]
        DeaStateOverride = 469,

        [Description("")]
        DravivelStorage = 470,

        [Description("")]
        Case = 471,

        [Description("")]
        Activity = 472,

        [Description("")]
        CaseClassification = 473,

        [Description("")]
        CaseLogTag1 = 474,

        [Description("")]
        CaseLogType = 475,

        [Description("")]
        ExposureType = 476,

        [Description("")]
        CaseTag1 = 477,

        [Description("")]
        CaseTag2 = 478,

        [Description("")]
        ContactLogTag1 = 479,

        [Description("")]
        ContactLogType = 480,

        [Description("")]
        LocalResidence = 481,

        [Description("")]
        TrackingCategory = 482,

        [Description("")]
        TrackingLocation = 483,

        [Description("")]
        CaseActivity = 484,

        [Description("")]
        CaseLog = 485,

        [Description("")]
        Contact = 486,

        [Description("")]
        ContactTag1 = 487,

        [Description("")]
        ContactTag2 = 488,

        [Description("")]
        ContactLog = 489,

        [Description("")]
        CvxCode = 490,

        [Description("")]
        ImmFundingSource = 491,

        [Description("")]
        DravivelUserNotification = 492,

        [Description("")]
        PatientFormStatus = 493,

        /// <summary>
        /// This description matches the member name spelled out with spaces, so reading it gives
        /// display text while ToString gives "PatientFormsEvaluator".
        /// </summary>
        [Description("Patient Forms Evaluator")]
        PatientFormsEvaluator = 494,

        [Description("")]
        PatientPharmacyFavorite = 495,

        [Description("")]
        ReasonRefused = 496,

        [Description("")]
        ProgressOutcome = 497,

        [Description("")]
        ProgressOutcomeDivision = 498,

        /// <summary>
        /// TreatmentPlanStatus starts at 501, leaving 499 and 500 unnamed after
        /// ProgressOutcomeDivision (498).
        /// </summary>
        [Description("")]
        TreatmentPlanStatus = 501,

        [Description("")]
        TreatmentPlanStatusDiv = 502,

        [Description("")]
        TreatmentPlanRole = 503,

        [Description("")]
        TreatPlanRoleDivision = 504,

        [Description("")]
        TreatmentPlanModality = 505,

        [Description("")]
        TreatPlanModalityDiv = 506,

        [Description("")]
        TreatmentPlan = 507,

        [Description("")]
        TreatmentPlanDivision = 508,

        [Description("")]
        TreatmentPlanUser = 509,

        [Description("")]
        TreatmentPlanComponent = 510,

        [Description("")]
        TreatmentPlanDiagnosis = 511,

        [Description("")]
        EncounterTreatmentPlan = 512,

        [Description("")]
        PrivateNoteType = 513,

        [Description("")]
        PrivateNote = 514,

        [Description("")]
        EncounterFormScript = 515,

        [Description("")]
        EnctrFormScriptDiv = 516,

        [Description("")]
        FaxLog = 517,

        [Description("")]
        CoverPage = 518,

        [Description("")]
        FaxNumber = 519,

        [Description("")]
        FaxNumberDivision = 520,

        [Description("")]
        OutsideOrgType = 521,

        [Description("")]
        OutsideOrganization = 522,

        [Description("")]
        AllergySeverity = 523,

        /// <summary>
        /// ReactionSeverity (524) is the highest code and the last member, with no trailing comma,
        /// so a new member added below needs a comma here. Any value up to 524 fits the default int
        /// underlying type.
        /// </summary>
        [Description("")]
        ReactionSeverity = 524
    }
}
