// Stand-in for the framework's enums of the records; members and values as the UI's Code/Data holds them.
using System.ComponentModel;

namespace SelveMex.Common.BLL
{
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
        // An allergy entered twice (screens skip it).
        [Description("Duplicate")]
        Duplicate = 5,
        // The other name callers give no known allergies.
        NoKnown = NoKnownAllergies,
        NKA = NoKnownAllergies,
    }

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

    public enum AppointmentStatus
    {
        [Description("Active")]
        Active = 0,
        [Description("Bumped")]
        Bumped = 1,
        [Description("Cancelled")]
        Cancelled = 2,
        [Description("No Show")]
        NoShow = 8,
        // The other name callers give the status an appointment goes back to.
        Scheduled = Active,
    }

    public enum ArchiveStatus
    {
        [Description("To Be Archived")]
        ToBeArchived = 0,
        [Description("Archived")]
        Archived = 1,
        [Description("Restored")]
        Restored = 2,
    }

    public enum BPLocation
    {
        [Description("Left Arm")]
        LeftArm = 0,
        [Description("Right Arm")]
        RightArm = 1,
    }

    public enum BPPostural
    {
        [Description("Sitting")]
        Sitting = 0,
        [Description("Supine")]
        Supine = 1,
        [Description("Standing")]
        Standing = 2,
    }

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
        // The other name callers give a billed code.
        BilledCharge = Billed,
    }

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

    public enum ClinicalCodeSource
    {
        [Description("CPT")]
        CPT = 0,
        [Description("HCPCS")]
        HCPCS = 1,
        [Description("Other")]
        Other = 2,
    }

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
        // The other name callers give a laboratory code.
        Lab = Laboratory,
    }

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

    public enum CompoundType
    {
        [Description("Compound")]
        Compound = 0,
        [Description("Controlled Compound ")]
        CompoundControlled = 1,
    }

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

    public enum DefaultExpression
    {
        [Description("Today")]
        Today,
        [Description("Tomorrow")]
        Tomorrow,
        [Description("Yesterday")]
        Yesterday,
        [Description("End of Week")]
        EndOfWeek,
        [Description("End of Month")]
        EndOfMonth,
        [Description("End of Year")]
        EndOfYear,
        [Description("Start of Week")]
        StartOfWeek,
        [Description("Start of Month")]
        StartOfMonth,
        [Description("Start of Year")]
        StartOfYear,
        [Description("My User Id")]
        MyUserId,
        [Description("My Division Id")]
        MyDivsionId,
        [Description("My Role Id")]
        MyRole,
        [Description("My Site Id")]
        MySite
    }

    public enum DiagnosisCertainty
    {
        [Description("Provisional")]
        Provisional,
        [Description("Principal")]
        Principal,
        [Description("Rule Out")]
        RuleOut
    }

    public enum DiagnosticCodeType
    {
        [Description("DSM-IV")]
        DSMIV,
        [Description("ICD-9")]
        ICDNine,
        [Description("ICD-10")]
        ICDTen,
        [Description("DSM-5 (ICD-9)")]
        DSMFiveNine,
        [Description("DSM-5 (ICD-10)")]
        DSMFiveTen,

        // The server's names of the code sets.
        ICD9 = ICDNine,
        ICD10 = ICDTen,
        DSMI59 = DSMFiveNine,
        DSMI510 = DSMFiveTen,
    }

    public enum DistanceUOM
    {
        [Description("in.")]
        inches,
        [Description("cm.")]
        cm
    }

    public enum DradaraDenialReason
    {
        [Description ("Patient unknown to the provider")]
        AA = 0,
        [Description ("Patient never under provider care")]
        AB = 1,
        [Description ("Patient no longer under provider care")]
        AC = 2,
        [Description ("Refill too soon")]
        AD = 3,
        [Description ("Medication never prescribed for patient")]
        AE = 4,
        [Description ("Patient should contact provider")]
        AF = 5,
        [Description ("Refill not appropriate")]
        AG = 6,
        [Description ("Patient has picked up prescription")]
        AH = 7,
        [Description ("Patient has picked up partial fill of prescription")]
        AJ = 8,
        [Description ("Patient has not picked up prescription, drug returned to stock")]
        AK = 9,
        [Description ("Change not appropriate")]
        AL = 10,
        [Description ("Patient needs appointment")]
        AM = 11,
        [Description ("Prescriber not associated with this practice or location")]
        AN = 12,
        [Description ("No attempt will be made to obtain Prior Authorization")]
        AO = 13,
        [Description ("Request already responded to by other means (e.g. phone or fax)")]
        AP = 14
    }

    public enum DradaraDenialReasonVTwo
    {
        [Description ("Patient unknown to the Provider")]
        AA = 0,
        [Description ("Patient never under  Provider care")]
        AB = 1,
        [Description ("Patient no longer under  Provider care")]
        AC = 2,
        [Description ("Patient has requested refill too soon")]
        AD = 3,
        [Description ("Medication never prescribed for the patient")]
        AE = 4,
        [Description ("Patient should contact Provider first")]
        AF = 5,
        [Description ("Fill/Refill not appropriate")]
        AG = 6,
        [Description ("Patient needs appointment")]
        AM = 7,
        [Description ("Prescriber not associated with this practice or location")]
        AN = 8,
        [Description ("Request already responded to by other means (e.g. phone or fax)")]
        AP = 9,
        [Description ("Medication denied at patient request")]
        BE = 10,
        [Description ("Patient had allergy to requested medication")]
        CZ = 11,
        [Description ("Medication has been discontinued")]
        DA = 12
    }

    public enum DradaraRenewalStatus
    {
        [Description ("Not Process")]
        NotProcessed = 0,
        [Description ("Approved")]
        Approved = 1,
        [Description ("Denied")]
        Denied = 3,
        [Description ("Denied with new Rx To Follow")]
        DeniedNewRxtoFollow = 4,
        [Description ("Replaced")]
        Replaced = 5,
        // A replacement waiting for its new prescription, and the other name of NotProcessed.
        [Description("Staged for Replace")]
        StagedForReplace = 2,
        NotStarted = NotProcessed,
    }

    public enum DradaraRenewalStep
    {
        [Description ("Encounter Created")]
        EncounterCreated = 0,
        [Description ("Medication Created")]
        MedCreated = 1,
        // No step done yet (a renewal just started), and the other name of MedCreated.
        [Description("Not Started")]
        NotStarted = -1,
        RxMed = MedCreated,
    }

    public enum DradaraVersion
    {
        [Description("Version 1")]
        V1 = 0,
        [Description("Version 2")]
        V2 = 1
    }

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

    public enum DranelixConcussionNoneApply
    {
        [Description("No")]
        Zero = 0,
        [Description("Yes")]
        One = 1,
        [Description("z Missing")]
        NineNineNineNine = 9999,
    }

    public enum DranelixConcussionTime
    {
        [Description("x Did not resolve")]
        Zero = 0,
        [Description("Resolved within 1 minute")]
        One = 1,
        [Description("Resolved within 15 minutes")]
        Two = 2,
        [Description("Resolved within 1 hour")]
        Three = 3,
        [Description("Resolved within 1 day")]
        Four = 4,
        [Description("Resolved within 3 days")]
        Five = 5,
        [Description("Resolved within 7 days")]
        Six = 6,
        [Description("Resolved within 14 days")]
        Seven = 7,
        [Description("Resolved within 28 days")]
        Eight = 8,
        [Description("Resolved in more than 28 days")]
        Nine = 9,
        [Description("z Unknown")]
        NineNineNineNine = 9999,
    }

    public enum DranelixEventOrder
    {
        [Description("First")]
        One = 1,
        [Description("Second")]
        Two = 2,
        [Description("Third")]
        Three = 3,
        [Description("Fourth")]
        Four = 4,
        [Description("Fifth")]
        Five = 5,
        [Description("Unknown")]
        NineNineNineNine = 9999,
    }

    public enum DranelixEventTypeCode
    {
        [Description("Competition (Game)")]
        One = 1,
        [Description("Scheduled team practice (varsity)")]
        Two = 2,
        [Description("Captains practice")]
        Three = 3,
        [Description("Scrimmage (varsity)")]
        Four = 4,
        [Description("Strength/conditioning (Organized Team Activity)")]
        Five = 5,
        [Description("Skill Instruction")]
        Six = 6,
        [Description("Competition (JV Game)")]
        Seven = 7,
        [Description("x Other")]
        Eight = 8,
        [Description("Scheduled team practice (JV)")]
        Nine = 9,
        [Description("Walk-through (varsity)")]
        OneZero = 10,
        [Description("Individual Workout")]
        OneOne = 11,
        [Description("Scrimmage (JV)")]
        OneTwo = 12,
        [Description("Walk-through (JV)")]
        OneThree = 13,
        [Description("Exhibition game")]
        OneFour = 14,
        [Description("z Unknown")]
        NineNineNineNine = 9999,
    }

    public enum DranelixInjuryAssessCode
    {
        [Description("AT")]
        One = 1,
        [Description("Physician")]
        Two = 2,
        [Description("Dentist")]
        Three = 3,
        [Description("Nurse")]
        Four = 4,
        [Description("PA")]
        Five = 5,
        [Description("PT")]
        Six = 6,
        [Description("ER")]
        Seven = 7,
        [Description("x Other")]
        Eight = 8,
        [Description("z Unknown")]
        NineNineNineNine = 9999,
    }

    public enum DranelixInjuryBodyPartCode
    {
        [Description("Abdomen")]
        One = 1,
        [Description("Ankle")]
        Two = 2,
        [Description("Arm (Upper)")]
        Three = 3,
        [Description("Cervical Spine/Neck")]
        Four = 4,
        [Description("Chest/Ribs")]
        Five = 5,
        [Description("Ear")]
        Six = 6,
        [Description("Elbow")]
        Seven = 7,
        [Description("Eye")]
        Eight = 8,
        [Description("Foot/Toes")]
        Nine = 9,
        [Description("Forearm")]
        OneZero = 10,
        [Description("Hand/Fingers")]
        OneOne = 11,
        [Description("Head/Face")]
        OneTwo = 12,
        [Description("Hip/Groin")]
        OneThree = 13,
        [Description("Knee")]
        OneFour = 14,
        [Description("Lower Leg/Achilles")]
        OneFive = 15,
        [Description("Lumbar Spine/Lower Back")]
        OneSix = 16,
        [Description("Mouth")]
        OneSeven = 17,
        [Description("Nose")]
        OneEight = 18,
        [Description("Sacrum/Pelvis")]
        OneNine = 19,
        [Description("Shoulder/Clavicle")]
        TwoZero = 20,
        [Description("Thigh")]
        TwoOne = 21,
        [Description("Thoracic Spine/Upper Back")]
        TwoTwo = 22,
        [Description("Wrist")]
        TwoThree = 23,
        [Description("Cardiovascular")]
        TwoFour = 24,
        [Description("Dermatology")]
        TwoFive = 25,
        [Description("Endocrine System")]
        TwoSix = 26,
        [Description("Gastrointestinal (GI)")]
        TwoSeven = 27,
        [Description("Genitourinary (GU)")]
        TwoEight = 28,
        [Description("Hematology")]
        TwoNine = 29,
        [Description("Infectious Disease")]
        ThreeZero = 30,
        [Description("Nervous System")]
        ThreeOne = 31,
        [Description("Psychological")]
        ThreeTwo = 32,
        [Description("Respiratory")]
        ThreeThree = 33,
        [Description("Rheumatology")]
        ThreeFour = 34,
        [Description("Environmental")]
        ThreeFive = 35,
    }

    public enum DranelixInjuryCode
    {
        [Description("Scalp Laceration")]
        One = 1,
        [Description("Scalp Abrasion")]
        Two = 2,
        [Description("Facial Contusion")]
        Three = 3,
        [Description("Facial Abrasion")]
        Four = 4,
        [Description("Corneal Abrasion")]
        Five = 5,
        [Description("Detached Retina")]
        Six = 6,
        [Description("Ear Infection (Otitis Media)")]
        Seven = 7,
        [Description("Otitis Externa (Swimmers Ear)")]
        Eight = 8,
        [Description("Auricular Hematoma (Cauliflower Ear)")]
        Nine = 9,
        [Description("Tinnitus/Barotrauma")]
        OneZero = 10,
        [Description("Nasal Fracture")]
        OneOne = 11,
        [Description("Nasal Contusion")]
        OneTwo = 12,
        [Description("Epistaxis")]
        OneThree = 13,
        [Description("Tooth Fracture/Avulsion")]
        OneFive = 15,
        [Description("Tongue Laceration")]
        OneSix = 16,
        [Description("z Other Injury to Head")]
        OneSeven = 17,
        [Description("Cervical Strain/Whiplash")]
        OneEight = 18,
        [Description("Torticolis")]
        OneNine = 19,
        [Description("Trapezius Tear - Partial or Complete")]
        TwoZero = 20,
        [Description("Brachial Plexus Injury (Stinger)")]
        TwoFour = 24,
        [Description("Cervical Spine Fracture")]
        TwoFive = 25,
        [Description("Cervical Facet Syndrome")]
        TwoSix = 26,
        [Description("Cervical Spinal Stenosis")]
        TwoSeven = 27,
        [Description("Thoracic Outlet Injury")]
        ThreeZero = 30,
        [Description("z Other Neck Injury")]
        ThreeOne = 31,
        [Description("Deltoid Tear - Partial or Complete")]
        ThreeTwo = 32,
        [Description("Rotator Cuff Tear - Partial or Complete")]
        ThreeThree = 33,
        [Description("Rotator Cuff Tendinitis")]
        ThreeFive = 35,
        [Description("Biceps Tendinitis")]
        FourTwo = 42,
        [Description("Biceps Tear - Partial or Complete")]
        FourThree = 43,
        [Description("Pectoralis Tear - Partial or Complete")]
        FourFour = 44,
        [Description("Rhomboid Tear - Partial or Complete")]
        FourSix = 46,
        [Description("Shoulder Neuroma")]
        FourEight = 48,
        [Description("Axillary Nerve Injury")]
        FourNine = 49,
        [Description("Long Thoracic Nerve Injury")]
        FiveOne = 51,
        [Description("Thoracodorsal Nerve Injury")]
        FiveTwo = 52,
        [Description("Suprascapular Nerve Injury")]
        FiveThree = 53,
        [Description("Clavicular Fracture")]
        FiveFour = 54,
        [Description("Scapular Fracture")]
        FiveFive = 55,
        [Description("Shoulder Rheumatoid Arthritis")]
        FiveNine = 59,
        [Description("Shoulder Infection")]
        SixZero = 60,
        [Description("Sternoclavicular (SC) Joint Subluxation")]
        SixOne = 61,
        [Description("Sternoclavicular (SC) Joint Dislocation")]
        SixThree = 63,
        [Description("Acromioclavicular (AC) Sprain - Partial or Complete")]
        SixSeven = 67,
        [Description("Anterior Subluxation")]
        SevenSeven = 77,
        [Description("Anterior Dislocation")]
        SevenNine = 79,
        [Description("Posterior Subluxation")]
        EightOne = 81,
        [Description("Multi-Directional Instability")]
        EightFive = 85,
        [Description("Adhesive Capsulitis/Frozen Shoulder")]
        EightSix = 86,
        [Description("Shoulder Osteoarthritis")]
        EightEight = 88,
        [Description("Glenoid Labrum Tear (Non-SLAP)")]
        EightNine = 89,
        [Description("Glenoid Labrum Tear (SLAP Lesion)")]
        NineOne = 91,
        [Description("Acute Subacromial Bursitis - Calcific")]
        NineTwo = 92,
        [Description("Scapulothoracic Dysfunction")]
        NineFour = 94,
        [Description("Cephalic Venous Thrombosis")]
        NineSix = 96,
        [Description("z Other Shoulder Injury")]
        NineNine = 99,
        [Description("Biceps/Brachialis/Brachioradialis Tear - Partial or Complete")]
        OneZeroZero = 100,
        [Description("Biceps Brachii Myositis Ossificans")]
        OneZeroTwo = 102,
        [Description("Triceps Tear - Partial or Complete")]
        OneZeroThree = 103,
        [Description("Humerus Fracture")]
        OneZeroSix = 106,
        [Description("Humeral Stress Fracture")]
        OneZeroSeven = 107,
        [Description("z Other Arm Injury")]
        OneOneZero = 110,
        [Description("Lateral Epicondylitis (Tennis Elbow)")]
        OneOneOne = 111,
        [Description("Medial Epicondylitis (Golfers Elbow)")]
        OneOneTwo = 112,
        [Description("Triceps Tendinitis")]
        OneOneFour = 114,
        [Description("Biceps Tendinitis")]
        OneOneFive = 115,
        [Description("Elbow Neuroma")]
        OneOneSeven = 117,
        [Description("Ulnar nerve subluxation")]
        OneOneEight = 118,
        [Description("Entrapment Neuropathy (Javelin Elbow)")]
        OneOneNine = 119,
        [Description("Median Nerve Injury")]
        OneTwoZero = 120,
        [Description("Radial Nerve Injury")]
        OneTwoOne = 121,
        [Description("Olecranon Fracture")]
        OneTwoEight = 128,
        [Description("Coronoid Fracture")]
        OneTwoNine = 129,
        [Description("Elbow Infection")]
        OneThreeOne = 131,
        [Description("Elbow Dislocation")]
        OneThreeTwo = 132,
        [Description("Elbow Osteoarthritis")]
        OneThreeThree = 133,
        [Description("Elbow Osteochondritis Dissecans")]
        OneThreeSix = 136,
        [Description("Ulnar Collateral Ligament Tear - Partial or Complete")]
        OneThreeEight = 138,
        [Description("Annular Ligament Tear - Partial or Complete")]
        OneFourFour = 144,
        [Description("Olecranon Bursitis")]
        OneFourSix = 146,
        [Description("z Other Elbow Injury")]
        OneFourSeven = 147,
        [Description("Radial Fracture")]
        OneFiveOne = 151,
        [Description("Ulnar Fracture")]
        OneFiveFour = 154,
        [Description("z Other Forearm Injury")]
        OneFiveFive = 155,
        [Description("Wrist Extensor Tenosynovitis")]
        OneFiveSeven = 157,
        [Description("Wrist Flexor Tenosynovitis")]
        OneFiveNine = 159,
        [Description("Dequervains Disease")]
        OneSixZero = 160,
        [Description("Carpal Tunnel Syndrome")]
        OneSixOne = 161,
        [Description("Ulnar Nerve Entrapment (Tunnel of Guyon)")]
        OneSixTwo = 162,
        [Description("Wrist Neuroma")]
        OneSixFour = 164,
        [Description("Scaphoid Fracture")]
        OneSixFive = 165,
        [Description("Scaphoid Avascular Necrosis")]
        OneSixSeven = 167,
        [Description("Wrist Carpal Fracture (Except Scaphoid)")]
        OneSixEight = 168,
        [Description("Wrist Sprain - Partial or Complete")]
        OneSevenSeven = 177,
        [Description("Wrist Infection")]
        OneSevenEight = 178,
        [Description("Wrist Rheumatoid Arthritis")]
        OneSevenNine = 179,
        [Description("Distal Radio-Ulnar Joint Dislocation")]
        OneEightZero = 180,
        [Description("Scapholunate Dissociation")]
        OneEightTwo = 182,
        [Description("Pisotriquetral Joint Injury")]
        OneEightFour = 184,
        [Description("Triangular Fibrocartillage Complex Tear")]
        OneEightSix = 186,
        [Description("Wrist Capsulitis")]
        OneEightSeven = 187,
        [Description("Dorsal Wrist Ganglion")]
        OneEightEight = 188,
        [Description("Volar Wrist Ganglion")]
        OneEightNine = 189,
        [Description("z Other Wrist Injury")]
        OneNineOne = 191,
        [Description("Finger Extensors Tear- Partial or Complete")]
        OneNineTwo = 192,
        [Description("Finger Flexors Tear- Partial or Complete")]
        OneNineFour = 194,
        [Description("Metacarpal (Thumb) Fracture")]
        OneNineSeven = 197,
        [Description("Phalnyx (Thumb) Fracture")]
        TwoZeroOne = 201,
        [Description("Phalangeal (Finger) Fracture")]
        TwoZeroTwo = 202,
        [Description("Metacarpophalangeal (MCP) Joint (Thumb) Dislocation")]
        TwoZeroFive = 205,
        [Description("Metacarpophalangeal (MCP) Joint (Finger) Dislocation")]
        TwoZeroSix = 206,
        [Description("Interphalangeal Joint (Thumb) Dislocation")]
        TwoZeroSeven = 207,
        [Description("Interphalangeal (PIP/DIP) Joint (Finger) Dislocation")]
        TwoZeroEight = 208,
        [Description("Ulnar Collateral Ligament Tear (Gamekeepers Thumb)- Partial or Complete")]
        TwoOneZero = 210,
        [Description("Proximal Interphalangeal (PIP) Joint (Finger) Sprain - Partial or Complete")]
        TwoOneSeven = 217,
        [Description("Distal Interphalangeal (DIP) Joint (Finger) Sprain - Partial or Complete")]
        TwoOneEight = 218,
        [Description("Hand/Finger Contusion")]
        TwoOneNine = 219,
        [Description("Hand/Finger Laceration")]
        TwoTwoZero = 220,
        [Description("Subungual Hematoma (Fingernail)")]
        TwoTwoOne = 221,
        [Description("Hand/Finger Infection")]
        TwoTwoThree = 223,
        [Description("Intercostal Muscle Tear - Partial or Complete")]
        TwoTwoFive = 225,
        [Description("Serratus Anterior Tear- Partial or Complete")]
        TwoTwoSix = 226,
        [Description("Latissimus Dorsi Tear- Partial or Complete")]
        TwoTwoSeven = 227,
        [Description("Parathoracic Muscle Tear - Partial or Complete")]
        TwoTwoEight = 228,
        [Description("Thoracic Spine Fracture")]
        TwoThreeThree = 233,
        [Description("Scheurmanns Disease")]
        TwoThreeFour = 234,
        [Description("Rib Anterior Displacement/Subluxation")]
        TwoThreeSix = 236,
        [Description("Rib Fracture")]
        TwoThreeSeven = 237,
        [Description("Rib Contusion")]
        TwoThreeEight = 238,
        [Description("Sternum/Xyphoid Fracture")]
        TwoThreeNine = 239,
        [Description("Rib Cartilage Injury/Costochondritis")]
        TwoFourZero = 240,
        [Description("Thoracic Degenerative Disc Disease")]
        TwoFourOne = 241,
        [Description("z Other Thoracic Injury")]
        TwoFourFour = 244,
        [Description("Abdominal Muscle Tear - Partial or Complete")]
        TwoFourSeven = 247,
        [Description("Paralumbar Muscle Tear - Partial or Complete")]
        TwoFourEight = 248,
        [Description("Lumbar Neuroma")]
        TwoFiveZero = 250,
        [Description("Sciatica")]
        TwoFiveOne = 251,
        [Description("Pudendal Nerve Injury")]
        TwoFiveTwo = 252,
        [Description("Perineal Nerve Injury")]
        TwoFiveThree = 253,
        [Description("Pars Stress Fracture/Reaction")]
        TwoFiveFour = 254,
        [Description("Spondylolysis")]
        TwoFiveFive = 255,
        [Description("Spondylolisthesis")]
        TwoFiveSix = 256,
        [Description("Lumbar Facet Syndrome")]
        TwoFiveEight = 258,
        [Description("Lumbar Spinal Stenosis")]
        TwoFiveNine = 259,
        [Description("Sacrum/Coccyx/Acetabular Fracture")]
        TwoSixZero = 260,
        [Description("Coccydynia")]
        TwoSixOne = 261,
        [Description("Ilium Fracture")]
        TwoSixTwo = 262,
        [Description("ASIS Avulsion Fracture")]
        TwoSixThree = 263,
        [Description("Hip Pointer")]
        TwoSixFour = 264,
        [Description("Ischium Fracture")]
        TwoSixSix = 266,
        [Description("Pubis Stress Fracture")]
        TwoSixNine = 269,
        [Description("Osteitis Pubis")]
        TwoSevenZero = 270,
        [Description("Sacroiliac (SI) Dysfunction")]
        TwoSevenOne = 271,
        [Description("Symphysis Pubis Diastasis")]
        TwoSevenFour = 274,
        [Description("Low Back Pain (Non-Specific/Mechanical)")]
        TwoSevenFive = 275,
        [Description("z Other Lumbar Injury")]
        TwoSevenSeven = 277,
        [Description("Gluteus Muscle (Maximus, Minimus, Medius) Tear - Partial or Complete")]
        TwoEightOne = 281,
        [Description("Internal Rotators (Groin) Tear - Partial or Complete")]
        TwoEightTwo = 282,
        [Description("Hip Neuroma")]
        TwoEightFour = 284,
        [Description("Ilioinguinal Nerve Entrapment")]
        TwoEightSeven = 287,
        [Description("Slipped Capital Femoral Epiphysis")]
        TwoNineThree = 293,
        [Description("Hip Rheumatoid Arthritis")]
        TwoNineFive = 295,
        [Description("Hip Infection")]
        TwoNineSix = 296,
        [Description("Hip Capsulitis")]
        TwoNineSeven = 297,
        [Description("Iliopsoas Bursitis")]
        TwoNineEight = 298,
        [Description("Hip Arterial Disorder")]
        TwoNineNine = 299,
        [Description("Hip Venous Disorder")]
        ThreeZeroZero = 300,
        [Description("Hernia - Inguinal or Femoral")]
        ThreeZeroOne = 301,
        [Description("Quadriceps Tear - Partial or Complete")]
        ThreeZeroThree = 303,
        [Description("Quadriceps Spasm")]
        ThreeZeroFive = 305,
        [Description("Quadriceps Contusion")]
        ThreeZeroSix = 306,
        [Description("Quadriceps Myositis Ossificans")]
        ThreeZeroSeven = 307,
        [Description("Hamstring Tear - Partial or Complete")]
        ThreeZeroEight = 308,
        [Description("Hamstring Spasm")]
        ThreeOneZero = 310,
        [Description("Hamstring Contusion")]
        ThreeOneOne = 311,
        [Description("Hamstring Myositis Ossificans")]
        ThreeOneTwo = 312,
        [Description("Adductor (Groin) Tear - Partial or Complete")]
        ThreeOneThree = 313,
        [Description("Adductor (Groin) Spasm")]
        ThreeOneFive = 315,
        [Description("Adductor (Groin) Contusion")]
        ThreeOneSix = 316,
        [Description("Adductor (Groin) Myositis Ossificans")]
        ThreeOneSeven = 317,
        [Description("Femoral (shaft) Fracture")]
        ThreeOneEight = 318,
        [Description("Femoral Stress Fracture")]
        ThreeTwoTwo = 322,
        [Description("Femoral Periostitis")]
        ThreeTwoFive = 325,
        [Description("z Other Thigh Injury")]
        ThreeThreeZero = 330,
        [Description("Pes Anserine Tendinitis")]
        ThreeThreeThree = 333,
        [Description("Patellar Tendinitis")]
        ThreeThreeFive = 335,
        [Description("Patellar Tendon Tear - Partial or Complete")]
        ThreeThreeSeven = 337,
        [Description("Popliteus Tendinitis")]
        ThreeFourZero = 340,
        [Description("Saphenous Neuroma")]
        ThreeFourTwo = 342,
        [Description("Femoral (Distal Head) Fracture")]
        ThreeFourThree = 343,
        [Description("Tibial Plateau Fracture")]
        ThreeFourFour = 344,
        [Description("Osgood-Schlatters Disease")]
        ThreeFourSix = 346,
        [Description("Fibular Head Fracture")]
        ThreeFourSeven = 347,
        [Description("Patellar Fracture")]
        ThreeFourEight = 348,
        [Description("Knee Infection")]
        ThreeFiveFive = 355,
        [Description("Knee Synovitis")]
        ThreeFiveSeven = 357,
        [Description("Knee Osteoarthritis")]
        ThreeFiveEight = 358,
        [Description("Popliteal Cyst (Bakers Cyst)")]
        ThreeFiveNine = 359,
        [Description("Plica Syndrome")]
        ThreeSixZero = 360,
        [Description("Fat Pad Injury")]
        ThreeSixOne = 361,
        [Description("Patella Dislocation")]
        ThreeSixThree = 363,
        [Description("Patella Subluxation")]
        ThreeSixFour = 364,
        [Description("Patella Osteoarthritis")]
        ThreeSixSix = 366,
        [Description("Knee Osteochondritis Dissecans")]
        ThreeSixSeven = 367,
        [Description("Patellofemoral Chondromalacia")]
        ThreeSevenOne = 371,
        [Description("Proximal Tibio-Fibular Dislocation")]
        ThreeEightOne = 381,
        [Description("Proximal Tibio-Fibular Subluxation")]
        ThreeEightTwo = 382,
        [Description("Medial Meniscal Tear - Partial or Complete")]
        ThreeEightFour = 384,
        [Description("Lateral Meniscal Tear - Partial or Complete")]
        ThreeEightSeven = 387,
        [Description("Medial Collateral Ligament (MCL) Tear - Partial or Complete")]
        ThreeNineZero = 390,
        [Description("Lateral Collateral Ligament (LCL) Tear - Partial or Complete")]
        ThreeNineSeven = 397,
        [Description("Anterior Cruciate Ligament (ACL) Tear - Partial or Complete")]
        FourZeroThree = 403,
        [Description("Posterior Cruciate Ligament (PCL) Tear - Partial or Complete")]
        FourZeroEight = 408,
        [Description("Prepatellar Bursitis")]
        FourOneTwo = 412,
        [Description("Infrapatellar Bursitis")]
        FourOneThree = 413,
        [Description("Medial Collateral Ligament (MCL) Bursitis")]
        FourOneFive = 415,
        [Description("Pes Anserine Bursitis")]
        FourOneSix = 416,
        [Description("Knee Contusion")]
        FourOneEight = 418,
        [Description("Knee Laceration")]
        FourOneNine = 419,
        [Description("Knee Rheumatoid Arthritis")]
        FourTwoZero = 420,
        [Description("z Other Knee Injury")]
        FourTwoOne = 421,
        [Description("Gastrocsoleus Muscle Tear - Partial or Complete")]
        FourTwoTwo = 422,
        [Description("Gastrocnemius Complex Spasm")]
        FourTwoThree = 423,
        [Description("Tibialis Posterior Tear - Partial or Complete")]
        FourTwoSeven = 427,
        [Description("Tibialis Anterior Tear - Partial or Complete")]
        FourTwoEight = 428,
        [Description("Achilles Tendon Tear - Partial or Complete")]
        FourThreeOne = 431,
        [Description("Achilles Tendonitis")]
        FourThreeTwo = 432,
        [Description("Peroneal(s) Nerve Injury")]
        FourThreeSeven = 437,
        [Description("Tibial Fracture")]
        FourFourZero = 440,
        [Description("Medial Tibial Stress Syndrome (Shin Splints)")]
        FourFourTwo = 442,
        [Description("Tibial Stress Fracture")]
        FourFourThree = 443,
        [Description("Fibular Fracture")]
        FourFourEight = 448,
        [Description("Fibular Stress Fracture")]
        FourFourNine = 449,
        [Description("Popliteal Artery Entrapment")]
        FourFiveFour = 454,
        [Description("Leg Deep Vein Thrombosis")]
        FourFiveSix = 456,
        [Description("Lower Leg Compartment Syndrome")]
        FourFiveEight = 458,
        [Description("Leg Laceration")]
        FourSixTwo = 462,
        [Description("Leg Abrasion")]
        FourSixThree = 463,
        [Description("Tibialis Posterior Tendon Tear - Partial or Complete")]
        FourSixNine = 469,
        [Description("Tibialis Posterior Tendonitis")]
        FourSevenZero = 470,
        [Description("Tibialis Anterior Tendonitis")]
        FourSevenOne = 471,
        [Description("Peroneal(s) Tendon Tear - Partial or Complete")]
        FourSevenTwo = 472,
        [Description("Peroneal(s) Tendonitis")]
        FourSevenThree = 473,
        [Description("Ankle Neuroma")]
        FourSevenSix = 476,
        [Description("Tarsal Tunnel Syndrome")]
        FourSevenSeven = 477,
        [Description("Medial Malleolus Fracture")]
        FourSevenNine = 479,
        [Description("Ankle Contusion")]
        FourEightTwo = 482,
        [Description("Lateral Malleolus Fracture")]
        FourEightThree = 483,
        [Description("Talar Fracture")]
        FourEightSeven = 487,
        [Description("Talar Stress Fracture")]
        FourEightNine = 489,
        [Description("Ankle Osteoarthritis")]
        FourNineTwo = 492,
        [Description("Ankle Infection")]
        FourNineThree = 493,
        [Description("Medial (Deltoid) Ligament Tear - Partial or Complete")]
        FourNineSeven = 497,
        [Description("Lateral Ligament Complex (ATF, CF, PTF) Tear - Partial or Complete")]
        FourNineEight = 498,
        [Description("Anterior Tibiofibular Syndesmosis (High Ankle) Sprain - Partial or Complete")]
        FiveTwoTwo = 522,
        [Description("Ankle Bursitis")]
        FiveTwoFive = 525,
        [Description("z Other Ankle Injury")]
        FiveTwoEight = 528,
        [Description("Forefoot Extensors Tear - Partial or Complete")]
        FiveTwoNine = 529,
        [Description("Forefoot Flexors Tear - Partial or Complete")]
        FiveThreeOne = 531,
        [Description("Interdigital Neuroma (Mortons)")]
        FiveThreeTwo = 532,
        [Description("Calcaneal Fracture")]
        FiveThreeThree = 533,
        [Description("Calcaneal Stress Fracture")]
        FiveThreeFour = 534,
        [Description("Heel Spur")]
        FiveThreeSix = 536,
        [Description("Cuboid Fracture")]
        FiveThreeNine = 539,
        [Description("Cuboid Stress Fracture")]
        FiveFourZero = 540,
        [Description("Navicular Fracture")]
        FiveFourOne = 541,
        [Description("Navicular Stress Fracture")]
        FiveFourThree = 543,
        [Description("Navicular Avascular Necrosis")]
        FiveFourFour = 544,
        [Description("Foot Osteochondritis Dissecans")]
        FiveFourFive = 545,
        [Description("Cuneiform Fracture")]
        FiveFourSeven = 547,
        [Description("Cuneiform Stress Fracture")]
        FiveFourEight = 548,
        [Description("Metatarsal (1st) Fracture")]
        FiveFourNine = 549,
        [Description("Metatarsal (2-4) Fracture")]
        FiveFiveZero = 550,
        [Description("Metatarsal (1st) Stress Fracture")]
        FiveFiveOne = 551,
        [Description("Metatarsal (2-4) Stress Fracture")]
        FiveFiveTwo = 552,
        [Description("Metatarsal (5th) Fracture")]
        FiveFiveThree = 553,
        [Description("Metatarsal (5th) Stress Fracture")]
        FiveFiveFour = 554,
        [Description("Sesamoid Fracture")]
        FiveFiveFive = 555,
        [Description("Sesamoiditis")]
        FiveFiveSix = 556,
        [Description("Phalangeal (Foot) Fracture")]
        FiveFiveEight = 558,
        [Description("Hyperpronation/Pes Planus")]
        FiveSixZero = 560,
        [Description("Excessive Supination/Pes Cavus")]
        FiveSixOne = 561,
        [Description("Cuboid Subluxation")]
        FiveSixTwo = 562,
        [Description("Sinus Tarsi Syndrome")]
        FiveSixThree = 563,
        [Description("Metatarsophalangeal (MTP) Joint (1st) Dislocation")]
        FiveSixFive = 565,
        [Description("Turf Toe")]
        FiveSixSix = 566,
        [Description("Metatarsophalangeal (MTP) Joint Osteoarthritis")]
        FiveSixSeven = 567,
        [Description("Hallux Valgus/Bunion")]
        FiveSixNine = 569,
        [Description("Metarsophalangeal (MTP) Joint (2-5) Dislocation")]
        FiveSevenZero = 570,
        [Description("Metarsophalangeal (MTP) Bunionette")]
        FiveSevenOne = 571,
        [Description("Midfoot Sprain")]
        FiveSevenTwo = 572,
        [Description("Foot/Toe Contusion")]
        FiveSevenThree = 573,
        [Description("Foot/Toe Infection")]
        FiveSevenFour = 574,
        [Description("Metatarsalgia")]
        FiveSevenSix = 576,
        [Description("Fat Pad Injury")]
        FiveSevenEight = 578,
        [Description("z Other Foot Injury")]
        FiveSevenNine = 579,
        [Description("Hypertension")]
        FiveEightZero = 580,
        [Description("Myocarditis")]
        FiveEightOne = 581,
        [Description("Pericarditis")]
        FiveEightTwo = 582,
        [Description("Coronary Artery Disease")]
        FiveEightThree = 583,
        [Description("Arrhythmia")]
        FiveEightFour = 584,
        [Description("Myocardial Infarction")]
        FiveEightFive = 585,
        [Description("Athletic Heart Syndrome")]
        FiveEightEight = 588,
        [Description("Mitral Valve Prolapse")]
        FiveEightNine = 589,
        [Description("Sudden Death Syndrome (Commotio Cordis)")]
        FiveNineZero = 590,
        [Description("Cardiac Syncope")]
        FiveNineOne = 591,
        [Description("z Other Cardiovascular Disorder")]
        FiveNineThree = 593,
        [Description("Tinea Pedis (Athletes Foot) (Fungal)")]
        FiveNineFour = 594,
        [Description("Contact Dermatitis")]
        FiveNineFive = 595,
        [Description("Impetigo (Bacterial)")]
        FiveNineSix = 596,
        [Description("Herpes Simplex I (Gladatatorum, Fever Blisters) (Viral)")]
        FiveNineSeven = 597,
        [Description("Herpes Simplex II (Genital Herpes) (Viral)")]
        FiveNineEight = 598,
        [Description("Warts (Verruca Vulgaris) (Viral)")]
        FiveNineNine = 599,
        [Description("Eczema")]
        SixZeroZero = 600,
        [Description("Burn")]
        SixZeroOne = 601,
        [Description("z Other Dermatologic Disorder")]
        SixZeroTwo = 602,
        [Description("Diabetes Mellitus")]
        SixZeroThree = 603,
        [Description("Pituitary Stress Syndrome")]
        SixZeroFour = 604,
        [Description("Amenorrhea/Oligomenorrhea")]
        SixZeroSix = 606,
        [Description("Desmenorrhea/Menometrorrhagia")]
        SixZeroSeven = 607,
        [Description("Cushings Syndrome")]
        SixZeroNine = 609,
        [Description("z Other Endocrine Disorder")]
        SixOneOne = 611,
        [Description("Hypothermia")]
        SixOneTwo = 612,
        [Description("Frostbite")]
        SixOneThree = 613,
        [Description("Heat Cramps")]
        SixOneFour = 614,
        [Description("Heat Stroke")]
        SixOneFive = 615,
        [Description("Altitude/Mountain Sickness")]
        SixOneSix = 616,
        [Description("Nitrogen Narcosis")]
        SixOneSeven = 617,
        [Description("Drowning/Near Drowning")]
        SixOneEight = 618,
        [Description("z Other Environmental Injury")]
        SixTwoZero = 620,
        [Description("Dehydration (Non-Heat Related)")]
        SixTwoTwo = 622,
        [Description("Irritable Bowel Syndrome")]
        SixTwoFive = 625,
        [Description("Hepatitis / Jaundice")]
        SixTwoSix = 626,
        [Description("Superior Mesenteric Syndrome")]
        SixTwoSeven = 627,
        [Description("Genioturinary Trauma")]
        SixTwoEight = 628,
        [Description("Hematuria - Exercise Induced")]
        SixTwoNine = 629,
        [Description("Rhabdomyolysis (Myoglobinuria)")]
        SixThreeZero = 630,
        [Description("Nephritis (Kidney Infection)")]
        SixThreeOne = 631,
        [Description("z Other Genitourinary Disorder")]
        SixThreeTwo = 632,
        [Description("Iron Deficiency Anemia")]
        SixThreeThree = 633,
        [Description("Non-Iron Deficiency Anemia")]
        SixThreeFour = 634,
        [Description("z Other Hematologic Disorder")]
        SixThreeEight = 638,
        [Description("Viral Illness (Non-Specific)")]
        SixThreeNine = 639,
        [Description("Lymphadenitis / Lymphangitis")]
        SixFourZero = 640,
        [Description("Mononucleosis (EBV) / (CMV)")]
        SixFourOne = 641,
        [Description("Shingles (Herpes Zoster)")]
        SixFourTwo = 642,
        [Description("z Other Infectious Disease")]
        SixFourThree = 643,
        [Description("Peripheral Neuropathy")]
        SixFourFour = 644,
        [Description("Headache")]
        SixFourFive = 645,
        [Description("Multiple Sclerosis")]
        SixFourSix = 646,
        [Description("Convulsive Disorder / Epilepsy")]
        SixFourSeven = 647,
        [Description("Vertigo / Meniers Disease")]
        SixFourEight = 648,
        [Description("Polyneuritis / Guillan-Barre Syndrome")]
        SixFourNine = 649,
        [Description("Concussion")]
        SixFiveZero = 650,
        [Description("Subdural/Epidural Hematoma")]
        SixFiveOne = 651,
        [Description("z Other Nervous System Disorder")]
        SixFiveThree = 653,
        [Description("Depression / Fatigue / Overstress")]
        SixFiveFour = 654,
        [Description("Anxiety")]
        SixFiveFive = 655,
        [Description("Anorexia Nervosa / Bulimia")]
        SixFiveSix = 656,
        [Description("Insomnia")]
        SixFiveSeven = 657,
        [Description("z Other Psychological/Psychiatric Disorder")]
        SixFiveEight = 658,
        [Description("Respiratory (Upper or Lower) Infection")]
        SixFiveNine = 659,
        [Description("Tonsilitis")]
        SixSixZero = 660,
        [Description("Quinsey (Peritonsillar Abscess)")]
        SixSixOne = 661,
        [Description("Pharyngitis")]
        SixSixTwo = 662,
        [Description("Asthma - Exercise Induced")]
        SixSixThree = 663,
        [Description("Asthma (Non-Exercise Related)")]
        SixSixFour = 664,
        [Description("Bronchitis")]
        SixSixSix = 666,
        [Description("COPD Chronic Obstructive Pulmonary Disease")]
        SixSixNine = 669,
        [Description("High Altitude Pulmonary Edema")]
        SixSevenZero = 670,
        [Description("z Other Respiratory Disorder")]
        SixSevenTwo = 672,
        [Description("Gout")]
        SixSevenThree = 673,
        [Description("Pseudogout/Chondrocalcinosis")]
        SixSevenFour = 674,
        [Description("Fibrositis/Myofascial Syndrome")]
        SixSevenFive = 675,
        [Description("Ankylosing Spondylitis")]
        SixSevenSix = 676,
        [Description("Reiters Syndrome")]
        SixSevenSeven = 677,
        [Description("Inflammatory Bowel Disease")]
        SixSevenEight = 678,
        [Description("z Other Rheumatic Disorder")]
        SixEightZero = 680,
        [Description("Facial Laceration")]
        SixEightSix = 686,
        [Description("Lens Dislocation/Subluxation")]
        SixEightSeven = 687,
        [Description("Chronic Rhinitis")]
        SixEightEight = 688,
        [Description("Sinusitis")]
        SixEightNine = 689,
        [Description("Buccal Injury/Disorder")]
        SixNineZero = 690,
        [Description("Elbow Contusion")]
        SixNineOne = 691,
        [Description("Fingernail Avulsion")]
        SixNineThree = 693,
        [Description("z Other Hand Injury")]
        SixNineFour = 694,
        [Description("Greater Trochanteric Bursitis/Snapping Hip Syndrome")]
        SixNineFive = 695,
        [Description("z Other Hip Injury")]
        SixNineSix = 696,
        [Description("Leg Thrombosis/Atherosclerosis")]
        SixNineEight = 698,
        [Description("z Other Lower Leg Injury")]
        SevenZeroZero = 700,
        [Description("Decompression Sickness")]
        SevenZeroFour = 704,
        [Description("Hypernatremia")]
        SevenZeroFive = 705,
        [Description("Runners Diarrhea")]
        SevenZeroSix = 706,
        [Description("z Other Gastrointestinal Disorder")]
        SevenZeroSeven = 707,
        [Description("Acute Renal Failure")]
        SevenZeroEight = 708,
        [Description("Pnuemothorax")]
        SevenZeroNine = 709,
        [Description("Pneumonia")]
        SevenOneZero = 710,
        [Description("Osteoporosis")]
        SevenOneOne = 711,
        [Description("Seropositive Spondarthropathies")]
        SevenOneThree = 713,
        [Description("Stroke")]
        SevenOneFive = 715,
        [Description("z Other Eye Injury")]
        SevenOneSix = 716,
        [Description("z Other Ear Injury")]
        SevenOneSeven = 717,
        [Description("z Other Nose Injury")]
        SevenOneEight = 718,
        [Description("z Other Mouth Injury")]
        SevenOneNine = 719,
        [Description("Spleen Injury")]
        SevenTwoZero = 720,
        [Description("Kidney Injury")]
        SevenTwoOne = 721,
        [Description("Intestinal Injury")]
        SevenTwoTwo = 722,
        [Description("Liver Injury")]
        SevenTwoThree = 723,
        [Description("Solar Plexus Injury")]
        SevenTwoEight = 728,
        [Description("Peroneal(s) Muscle Tear - Partial or Complete")]
        SevenThreeFive = 735,
        [Description("Forearm Periostitis")]
        SevenFourSix = 746,
        [Description("Rheumatoid Arthritis")]
        SevenFourSeven = 747,
        [Description("Rheumatoid Arthritis")]
        SevenFourEight = 748,
        [Description("Hip Osteoarthritis")]
        SevenFourNine = 749,
        [Description("Wrist Osteoarthritis")]
        SevenFiveZero = 750,
        [Description("Femoral Head Avascular Necrosis")]
        SevenFiveOne = 751,
        [Description("Transient Para/Quadriplegia")]
        SevenFiveTwo = 752,
        [Description("Neck Abrasion")]
        SevenFiveFour = 754,
        [Description("Shoulder Abrasion")]
        SevenFiveFive = 755,
        [Description("Upper Arm Abrasion")]
        SevenFiveSeven = 757,
        [Description("Elbow Abrasion")]
        SevenFiveEight = 758,
        [Description("Forearm Abrasion")]
        SevenFiveNine = 759,
        [Description("Wrist Abrasion")]
        SevenEightZero = 780,
        [Description("Hand/Finger Abrasion")]
        SevenEightOne = 781,
        [Description("Chest Abrasion")]
        SevenEightTwo = 782,
        [Description("Lower Back Abrasion")]
        SevenEightThree = 783,
        [Description("Hip Abrasion")]
        SevenEightFive = 785,
        [Description("Thigh Abrasion")]
        SevenEightSix = 786,
        [Description("Knee Abrasion")]
        SevenEightSeven = 787,
        [Description("Ankle Abrasion")]
        SevenEightEight = 788,
        [Description("Foot Abrasion")]
        SevenEightNine = 789,
        [Description("Forearm Compartment Syndrome")]
        SevenNineFive = 795,
        [Description("Thigh Compartment Syndrome")]
        EightZeroTwo = 802,
        [Description("Foot Compartment Syndrome")]
        EightZeroFive = 805,
        [Description("Neck Laceration")]
        EightOneOne = 811,
        [Description("Shoulder Laceration")]
        EightOneTwo = 812,
        [Description("Upper Arm Laceration")]
        EightOneThree = 813,
        [Description("Elbow Laceration")]
        EightOneFour = 814,
        [Description("Forearm Laceration")]
        EightOneFive = 815,
        [Description("Wrist Laceration")]
        EightOneSix = 816,
        [Description("Chest Laceration")]
        EightOneSeven = 817,
        [Description("Lower Back Laceration")]
        EightOneEight = 818,
        [Description("Hip Laceration")]
        EightTwoZero = 820,
        [Description("Thigh Laceration")]
        EightTwoOne = 821,
        [Description("Ankle Laceration")]
        EightTwoTwo = 822,
        [Description("Foot/Toe Laceration")]
        EightTwoThree = 823,
        [Description("Upper Arm Spasm")]
        EightTwoFour = 824,
        [Description("Forearm Spasm")]
        EightTwoFive = 825,
        [Description("Hand/Finger Spasm")]
        EightTwoSix = 826,
        [Description("Chest Spasm")]
        EightTwoSeven = 827,
        [Description("Lower Back Spasm")]
        EightTwoEight = 828,
        [Description("Abdominal Spasm (Stitch)")]
        EightTwoNine = 829,
        [Description("Foot/Toe Spasm")]
        EightThreeZero = 830,
        [Description("Cervical Spine Disc Injury")]
        EightThreeOne = 831,
        [Description("Lumbosacral Disc Injury")]
        EightThreeTwo = 832,
        [Description("Shoulder Impingement")]
        EightThreeThree = 833,
        [Description("Elbow Impingement")]
        EightThreeFour = 834,
        [Description("Wrist Impingement")]
        EightThreeFive = 835,
        [Description("Hip Impingement")]
        EightThreeSix = 836,
        [Description("Ankle Impingement")]
        EightThreeEight = 838,
        [Description("Shoulder - Loose Body")]
        EightThreeNine = 839,
        [Description("Elbow - Loose Body")]
        EightFourZero = 840,
        [Description("Wrist - Loose Body")]
        EightFourOne = 841,
        [Description("Hip - Loose Body")]
        EightFourTwo = 842,
        [Description("Knee - Loose Body")]
        EightFourThree = 843,
        [Description("Ankle - Loose Body")]
        EightFourFour = 844,
        [Description("Tibialis Anterior Tendon Tear - Partial or Complete")]
        EightFourSix = 846,
        [Description("Toenail Avulsion")]
        EightFourSeven = 847,
        [Description("Plantar Fasciitis")]
        EightFourEight = 848,
        [Description("z Other Abdominal Injury")]
        EightFiveFive = 855,
        [Description("Knee Effusion")]
        EightFiveEight = 858,
        [Description("Ankle Effusion")]
        EightFiveNine = 859,
        [Description("Elbow Effusion")]
        EightSixZero = 860,
        [Description("Shoulder Contusion")]
        EightSixOne = 861,
        [Description("Foot/Toe Blisters")]
        EightSixTwo = 862,
        [Description("Influenza (Flu)")]
        EightSixThree = 863,
        [Description("Subungual Hematoma (Toenail)")]
        EightSixFive = 865,
        [Description("Ear Laceration")]
        EightSixSix = 866,
        [Description("Mouth Laceration")]
        EightSixSeven = 867,
        [Description("Skull Fracture")]
        EightSixEight = 868,
        [Description("Jaw Fracture")]
        EightSixNine = 869,
        [Description("Strep Throat")]
        EightSevenZero = 870,
        [Description("Insect Bite/Sting")]
        EightSevenOne = 871,
        [Description("Orbital Fracture")]
        EightSevenTwo = 872,
        [Description("Heat Syncope")]
        EightSevenFour = 874,
        [Description("Heat Exhaustion")]
        EightSevenFive = 875,
        [Description("Tinea Cruris (Jock Itch) (Fungal)")]
        EightSevenSix = 876,
        [Description("Tinea Corporis/Capitis (Ringworm) (Fungal)")]
        EightSevenSeven = 877,
        [Description("Scabies (Parasitic)")]
        EightSevenEight = 878,
        [Description("Pediculosis (Lice) (Parasitic)")]
        EightSevenNine = 879,
        [Description("Tinea Versicolor (Fungal)")]
        EightEightZero = 880,
        [Description("Cellulitis (Bacterial)")]
        EightEightOne = 881,
        [Description("Folliculitis (Bacterial)")]
        EightEightTwo = 882,
        [Description("Boil, Abcess, Furuncle, Carbuncle (Bacterial)")]
        EightEightThree = 883,
        [Description("MRSA- Methicillin Resistant Staphylococcus Aureus (Bacterial)")]
        EightEightFour = 884,
        [Description("Molluscum Contagiosum (Viral)")]
        EightEightFive = 885,
        [Description("Thoracic Spine Disc Injury")]
        EightEightSix = 886,
        [Description("Ankle Dislocation")]
        EightEightSeven = 887,
        [Description("Hip Dislocation")]
        EightEightEight = 888,
        [Description("Midfoot (Lisfranc) Dislocation")]
        EightEightNine = 889,
        [Description("Subtalar Dislocation")]
        EightNineOne = 891,
        [Description("Breast Contusion")]
        EightNineTwo = 892,
        [Description("Lower Leg Contusion")]
        EightNineThree = 893,
        [Description("Lumbosacral Spine Contusion")]
        EightNineFour = 894,
        [Description("Chest Contusion")]
        EightNineFive = 895,
        [Description("Thoracic Spine Contusion")]
        EightNineSix = 896,
        [Description("Wrist Contusion")]
        EightNineSeven = 897,
        [Description("Forearm Contusion")]
        EightNineEight = 898,
        [Description("Upper Arm Contusion")]
        EightNineNine = 899,
        [Description("Elbow Articular Cartilage Injury")]
        NineZeroZero = 900,
        [Description("Hip Articular Cartilage Injury")]
        NineZeroTwo = 902,
        [Description("Knee Articular Cartilage Injury")]
        NineZeroThree = 903,
        [Description("Ankle Articular Cartilage")]
        NineZeroFour = 904,
        [Description("Sickle Cell Disease")]
        NineZeroFive = 905,
        [Description("Shoulder Arterial Thrombosis")]
        NineZeroSix = 906,
        [Description("Finger Arterial Thrombosis")]
        NineZeroSeven = 907,
        [Description("Retrocalcaneal Bursitis")]
        NineZeroEight = 908,
        [Description("Achilles Bursitis")]
        NineZeroNine = 909,
        [Description("Lumbar Spine Fracture")]
        NineOneTwo = 912,
        [Description("Thoracic Spinal Stenosis")]
        NineOneThree = 913,
        [Description("Talus Avascular Necrosis")]
        NineOneFour = 914,
        [Description("Posterior Dislocation")]
        NineOneFive = 915,
        [Description("Heat Hyponatremia (Exertional)")]
        NineOneSix = 916,
        [Description("Elbow Subluxation")]
        NineOneSeven = 917,
        [Description("Iliopsoas/Sartorius Tear - Partial or Complete")]
        NineOneEight = 918,
        [Description("Hamstring Tendinitis")]
        NineTwoZero = 920,
        [Description("Iliotibial Band Friction Syndrome")]
        NineTwoOne = 921,
        [Description("Quadriceps Tendinitis")]
        NineTwoTwo = 922,
        [Description("Iliotibial Injuries/Pain (Not IT Band Friction Syndrome)")]
        NineTwoThree = 923,
        [Description("Ankle Subluxation")]
        NineTwoFive = 925,
        [Description("Musculotaneous Nerve Injury")]
        NineTwoSix = 926,
        [Description("Hip Subluxation")]
        NineTwoSeven = 927,
        [Description("Chicken Pox")]
        NineTwoEight = 928,
        [Description("Lumbosacral Degenerative Disc Disease")]
        NineTwoNine = 929,
        [Description("Wrist Extensor Tendons Tear - Partial or Complete")]
        NineThreeTwo = 932,
        [Description("Wrist Flexor Tendons Tear - Partial or Complete")]
        NineThreeThree = 933,
        [Description("Hip Contusion")]
        NineThreeFour = 934,
        [Description("Quadriceps Tendon Tear - Partial or Complete")]
        NineThreeFive = 935,
        [Description("Metacarpal Fracture")]
        NineThreeEight = 938,
        [Description("Knee Capsular Injury")]
        NineThreeNine = 939,
        [Description("Conjunctivitis")]
        NineFourZero = 940,
        [Description("External Rotators (Piriformis) Tear - Partial or Complete")]
        NineFourOne = 941,
        [Description("Shoulder Synovitis")]
        NineFourThree = 943,
        [Description("Shoulder Effusion")]
        NineFourFour = 944,
        [Description("Knee Subluxation")]
        NineFourFive = 945,
        [Description("Knee Dislocation")]
        NineFourSix = 946,
        [Description("Ankle Synovitis")]
        NineFourSeven = 947,
        [Description("Urinary Tract Infection (UTI)")]
        NineFourEight = 948,
        [Description("Radial Collateral Ligament (Thumb) Tear - Partial or Complete")]
        NineFourNine = 949,
        [Description("Food Poisoning")]
        NineFiveOne = 951,
        [Description("Appendicitis")]
        NineFiveThree = 953,
        [Description("Jaw (TMJ) Subluxation")]
        NineFiveFour = 954,
        [Description("Jaw (TMJ) Contusion")]
        NineFiveFive = 955,
        [Description("Ruptured Eardrum")]
        NineFiveSix = 956,
        [Description("Allergies")]
        NineFiveSeven = 957,
        [Description("Foot Tendinitis")]
        NineFiveEight = 958,
        [Description("Blood Clot")]
        NineFiveNine = 959,
        [Description("Metacarpophalangeal (MCP) Joint (Finger) Sprain - Partial or Complete")]
        NineSixZero = 960,
        [Description("z Other Throat Injury/Disorders")]
        NineSixTwo = 962,
        [Description("Testicular Contusion")]
        NineSixThree = 963,
        [Description("Nose Laceration")]
        NineSixFour = 964,
        [Description("Foot Articular Cartilage Injury")]
        NineSixFive = 965,
        [Description("Sty")]
        NineSixSix = 966,
        [Description("Sunburn")]
        NineSixSeven = 967,
        [Description("Neck Contusion")]
        NineSixEight = 968,
        [Description("Interphalangeal (IP) Joint (Thumb) Sprain - Partial or Complete")]
        NineSixNine = 969,
        [Description("Sesamoid Stress Fracture")]
        NineSevenZero = 970,
        [Description("Hypertrophic Cardiomyopathy")]
        NineSevenOne = 971,
        [Description("z Other Cardiomyopathy")]
        NineSevenTwo = 972,
        [Description("Dental Work (Crown, Root Canal, Extraction)")]
        NineSevenThree = 973,
        [Description("Allergic Reaction (Hives)")]
        NineSevenFour = 974,
        [Description("Soft Tissue Contusion")]
        NineSevenFive = 975,
        [Description("Eyelid Laceration")]
        NineSevenSix = 976,
        [Description("Stomach Virus (Nausea, Diarrhea or Vomitting)")]
        NineSevenSeven = 977,
        [Description("Melanoma")]
        NineSevenEight = 978,
        [Description("Gastroenteritis")]
        NineSevenNine = 979,
        [Description("Head Contusion (Not Face)")]
        NineEightZero = 980,
        [Description("Throat (Laryngeal) Contusion")]
        NineEightOne = 981,
        [Description("Hand/Finger Blister")]
        NineEightTwo = 982,
        [Description("Hemorrhoids")]
        NineEightThree = 983,
        [Description("Ingrown Nail")]
        NineEightFour = 984,
        [Description("Tibial Plateau Contusion")]
        NineEightSix = 986,
        [Description("Femoral Head Contusion")]
        NineEightSeven = 987,
        [Description("Mumps")]
        NineEightEight = 988,
        [Description("Vocal Cord Dysfunction")]
        NineEightNine = 989,
        [Description("Viral Meningitis")]
        NineNineZero = 990,
        [Description("Bacterial Meningitis")]
        NineNineOne = 991,
        [Description("Thyroid Cartilage Injury")]
        NineNineTwo = 992,
        [Description("Sickle Cell Trait")]
        NineNineThree = 993,
        [Description("Atrial Fibrillation")]
        NineNineFour = 994,
        [Description("Cheekbone Fracture")]
        NineNineFive = 995,
        [Description("Bacterial Illness (Non-Specific)")]
        NineNineSix = 996,
        [Description("Staph Infection (Non-MRSA)")]
        NineNineSeven = 997,
        [Description("Hyperventilation")]
        OneZeroZeroZero = 1000,
        [Description("Hypoglycemia")]
        OneZeroZeroOne = 1001,
        [Description("Upper Back Contusion")]
        OneZeroZeroTwo = 1002,
        [Description("Abdominal Contusion")]
        OneZeroZeroThree = 1003,
        [Description("Upper Back Abrasion")]
        OneZeroZeroFour = 1004,
        [Description("Ear Abrasion")]
        OneZeroZeroFive = 1005,
        [Description("Volar Plate Avulsion/Fracture")]
        OneZeroZeroSix = 1006,
        [Description("Trigger Point")]
        OneZeroZeroSeven = 1007,
        [Description("Trapezius Spasm")]
        OneZeroZeroEight = 1008,
        [Description("Iliotibial Band (ITB) Tightness")]
        OneZeroZeroNine = 1009,
        [Description("Thoracic Dysfunction")]
        OneZeroOneZero = 1010,
        [Description("Femoral Bone Spur")]
        OneZeroOneOne = 1011,
        [Description("Tensor Fasciae Latae (TFL) Muscle Spasm")]
        OneZeroOneTwo = 1012,
        [Description("Tensor Fasciae Latae (TFL) Muscle Tear - Partial or Complete")]
        OneZeroOneThree = 1013,
        [Description("Elbow Tendonitis")]
        OneZeroOneFour = 1014,
        [Description("Swollen Retina")]
        OneZeroOneFive = 1015,
        [Description("Stress Reaction")]
        OneZeroOneSix = 1016,
        [Description("Sterno-Clavicular (SC) Joint Sprain - Partial or Complete")]
        OneZeroOneSeven = 1017,
        [Description("Spring Ligament Sprain - Partial or Complete")]
        OneZeroOneEight = 1018,
        [Description("Soleus Tendinosis")]
        OneZeroOneNine = 1019,
        [Description("Rhomboid Spasm")]
        OneZeroTwoZero = 1020,
        [Description("Lung Contusion")]
        OneZeroTwoFour = 1024,
        [Description("Plantar Fascia Tear - Partial or Complete")]
        OneZeroTwoFive = 1025,
        [Description("Patella Femoral Pain Syndrome")]
        OneZeroTwoSix = 1026,
        [Description("Paraspinal Spasm")]
        OneZeroTwoSeven = 1027,
        [Description("Neuropraxia")]
        OneZeroTwoEight = 1028,
        [Description("Nerve Impingement")]
        OneZeroTwoNine = 1029,
        [Description("Shoulder Sprain - Partial or Complete")]
        OneZeroThreeZero = 1030,
        [Description("Metatarsal Arch Sprain - Partial or Complete")]
        OneZeroThreeOne = 1031,
        [Description("Medial Retinaculum Tear - Partial or Complete")]
        OneZeroThreeTwo = 1032,
        [Description("Medial Arch Sprain - Partial or Complete")]
        OneZeroThreeThree = 1033,
        [Description("Midfoot (Lisfranc) Fracture")]
        OneZeroThreeFour = 1034,
        [Description("Levator Scapulae Spasm")]
        OneZeroThreeFive = 1035,
        [Description("Lateral Retinaculum Tear - Partial or Complete")]
        OneZeroThreeSix = 1036,
        [Description("Interspinous Ligament Sprain")]
        OneZeroThreeSeven = 1037,
        [Description("Intersectional Syndrome")]
        OneZeroThreeEight = 1038,
        [Description("Interdigital Tissue Tear")]
        OneZeroThreeNine = 1039,
        [Description("Inflammation")]
        OneZeroFourZero = 1040,
        [Description("Illiotibial Band (IT Band) Injuries")]
        OneZeroFourOne = 1041,
        [Description("Hyphema")]
        OneZeroFourTwo = 1042,
        [Description("Elbow Hyperextension")]
        OneZeroFourThree = 1043,
        [Description("Knee Hyperextension")]
        OneZeroFourFour = 1044,
        [Description("Wrist Hyperextension")]
        OneZeroFourFive = 1045,
        [Description("Hip Spasm")]
        OneZeroFourSix = 1046,
        [Description("Hip Flexor Tear - Partial or Complete")]
        OneZeroFourEight = 1048,
        [Description("Hip Avulsion Fracture")]
        OneZeroFourNine = 1049,
        [Description("Hill-Sachs Lesion")]
        OneZeroFiveZero = 1050,
        [Description("Hip/Groin Bone Spur")]
        OneZeroFiveOne = 1051,
        [Description("Hand/Finger Hyperextension")]
        OneZeroFiveTwo = 1052,
        [Description("Knee Pain (Anterior, Medial, Lateral, Posterior)")]
        OneZeroFiveThree = 1053,
        [Description("Forearm Tear - Partial or Complete")]
        OneZeroFiveFour = 1054,
        [Description("Foot/Toe Osteoarthritis")]
        OneZeroFiveFive = 1055,
        [Description("Facet Dysfunction")]
        OneZeroFiveSix = 1056,
        [Description("Cysts (Unknown Origin)")]
        OneZeroFiveSeven = 1057,
        [Description("Meniscus Contusion")]
        OneZeroFiveNine = 1059,
        [Description("Clavicle Bone Bruise")]
        OneZeroSixZero = 1060,
        [Description("Central Slip Tear - Partial or Complete")]
        OneZeroSixOne = 1061,
        [Description("Central Cord Syndrome")]
        OneZeroSixTwo = 1062,
        [Description("Capsular Sprain")]
        OneZeroSixThree = 1063,
        [Description("Capsular Sprain")]
        OneZeroSixFour = 1064,
        [Description("Capsular Sprain")]
        OneZeroSixFive = 1065,
        [Description("Bone Tumor")]
        OneZeroSixSix = 1066,
        [Description("Bone Spur")]
        OneZeroSixSeven = 1067,
        [Description("Bone Spur")]
        OneZeroSixEight = 1068,
        [Description("Foot/Toe Bone Spur")]
        OneZeroSixNine = 1069,
        [Description("Bone Spur")]
        OneZeroSevenZero = 1070,
        [Description("Cervical Bone Spur")]
        OneZeroSevenOne = 1071,
        [Description("Humeral Bone Spur")]
        OneZeroSevenTwo = 1072,
        [Description("Hand/Finger Bone Spur")]
        OneZeroSevenThree = 1073,
        [Description("Biceps Tendon Subluxation")]
        OneZeroSevenFour = 1074,
        [Description("Apophysitis of the Iliac Crest")]
        OneZeroSevenFive = 1075,
        [Description("Anterior Tibial Stress Syndrome")]
        OneZeroSevenSix = 1076,
        [Description("Anterior Humeral Head Bone Bruise")]
        OneZeroSevenSeven = 1077,
        [Description("Adductor Tendonitis")]
        OneZeroSevenEight = 1078,
        [Description("Achilles Tendon Tear - Partial or Complete")]
        OneZeroSevenNine = 1079,
        [Description("Abductor Muscle Tear - Partial or Complete")]
        OneZeroEightOne = 1081,
        [Description("Teeth Shifting")]
        OneZeroEightTwo = 1082,
        [Description("Tumor - Pituitary Gland")]
        OneZeroEightThree = 1083,
        [Description("Hip Labrum Tear")]
        OneZeroEightFour = 1084,
        [Description("Medial Patellofemoral Ligament Tear")]
        OneZeroEightFive = 1085,
        [Description("COVID-19")]
        OneZeroNineZero = 1090,
    }

    public enum DranelixInjuryGateCode
    {
        [Description("Body Part")]
        One = 1,
        [Description("System")]
        Two = 2,
        [Description("Environmental")]
        Three = 3
    }

    public enum DranelixInjuryMechBasicCode
    {
        [Description("No Apparent Contact")]
        ZeroZeroZero = 0,
        [Description("Contact with another person")]
        OneZeroZero = 100,
        [Description("Contact with playing surface")]
        TwoZeroZero = 200,
        [Description("Contact with playing apparatus")]
        ThreeZeroZero = 300,
        [Description("Contact with out of bounds objects")]
        FourZeroZero = 400,
        [Description("Overuse / gradual onset (e.g. tendinitis, blisters)")]
        FiveZeroZero = 500,
        [Description("Infection")]
        SixZeroZero = 600,
        [Description("Illness")]
        SevenZeroZero = 700,
        [Description("x Other")]
        NineNineNineEight = 9998,
        [Description("z Unknown")]
        NineNineNineNine = 9999
    }

    public enum DranelixInjuryMechSpecificCode
    {
        [Description("Direct (body part injured by direct contact)")]
        OneZeroOne = 101,
        [Description("Indirect (injury was secondary to personal contact)")]
        OneZeroTwo = 102,
        [Description("Contact with clay court")]
        TwoZeroOne = 201,
        [Description("Contact with grass court")]
        TwoZeroTwo = 202,
        [Description("Contact with ground (fairway)")]
        TwoZeroThree = 203,
        [Description("Contact with ground (rough)")]
        TwoZeroFour = 204,
        [Description("Contact with high jump/pole vault approach")]
        TwoZeroFive = 205,
        [Description("Contact with high jump/pole vault landing pit")]
        TwoZeroSix = 206,
        [Description("Contact with hole")]
        TwoZeroSeven = 207,
        [Description("Contact with long jump/triple jump approach")]
        TwoZeroEight = 208,
        [Description("Contact with long jump/triple jump landing pit")]
        TwoZeroNine = 209,
        [Description("Contact with hard court")]
        TwoOneZero = 210,
        [Description("Contact with mat/floor")]
        TwoOneOne = 211,
        [Description("Contact with mat (driving range)")]
        TwoOneTwo = 212,
        [Description("Contact with mat (dry land)")]
        TwoOneThree = 213,
        [Description("Contact with pool deck")]
        TwoOneFour = 214,
        [Description("Contact with porta-pit (dry land)")]
        TwoOneFive = 215,
        [Description("Contact with ramp")]
        TwoOneSix = 216,
        [Description("Contact with resi/foam pit")]
        TwoOneSeven = 217,
        [Description("Contact with sand")]
        TwoOneEight = 218,
        [Description("Contact with slope")]
        TwoOneNine = 219,
        [Description("Contact with stop board")]
        TwoTwoZero = 220,
        [Description("Contact with throw circle")]
        TwoTwoOne = 221,
        [Description("Contact with track")]
        TwoTwoTwo = 222,
        [Description("Contact with water")]
        TwoTwoThree = 223,
        [Description("Contact with backboard")]
        ThreeZeroOne = 301,
        [Description("Contact with bag")]
        ThreeZeroTwo = 302,
        [Description("Contact with balance beam")]
        ThreeZeroThree = 303,
        [Description("Contact with ball")]
        ThreeZeroFour = 304,
        [Description("Contact with ball return")]
        ThreeZeroFive = 305,
        [Description("Contact with bases")]
        ThreeZeroSix = 306,
        [Description("Contact with bat")]
        ThreeZeroSeven = 307,
        [Description("Contact with batting cage, protective nets / cages")]
        ThreeZeroEight = 308,
        [Description("Contact with blocking sled/dummy")]
        ThreeZeroNine = 309,
        [Description("Contact with boards")]
        ThreeOneZero = 310,
        [Description("Contact with boat")]
        ThreeOneOne = 311,
        [Description("Contact with boot")]
        ThreeOneTwo = 312,
        [Description("Contact with bottom of pool")]
        ThreeOneThree = 313,
        [Description("Contact with club")]
        ThreeOneFour = 314,
        [Description("Contact with cord")]
        ThreeOneFive = 315,
        [Description("Contact with course obstacles")]
        ThreeOneSix = 316,
        [Description("Contact with discus")]
        ThreeOneSeven = 317,
        [Description("Contact with diving board/platform")]
        ThreeOneEight = 318,
        [Description("Contact with gear (mask, uniform)")]
        ThreeOneNine = 319,
        [Description("Contact with goal")]
        ThreeTwoZero = 320,
        [Description("Contact with golf cart")]
        ThreeTwoOne = 321,
        [Description("Contact with hammer")]
        ThreeTwoTwo = 322,
        [Description("Contact with high bar")]
        ThreeTwoThree = 323,
        [Description("Contact with hurdle")]
        ThreeTwoFour = 324,
        [Description("Contact with javelin")]
        ThreeTwoFive = 325,
        [Description("Contact with jump/vault bar")]
        ThreeTwoSix = 326,
        [Description("Contact with jump/vault standard")]
        ThreeTwoSeven = 327,
        [Description("Contact with lane lines")]
        ThreeTwoEight = 328,
        [Description("Contact with net")]
        ThreeTwoNine = 329,
        [Description("Contact with net poles")]
        ThreeThreeOne = 331,
        [Description("Contact with oar")]
        ThreeThreeTwo = 332,
        [Description("Contact with outfield wall")]
        ThreeThreeThree = 333,
        [Description("Contact with parallel bars")]
        ThreeThreeFour = 334,
        [Description("Contact with pins")]
        ThreeThreeFive = 335,
        [Description("Contact with pole")]
        ThreeThreeSix = 336,
        [Description("Contact with pommel horse")]
        ThreeThreeSeven = 337,
        [Description("Contact with puck")]
        ThreeThreeEight = 338,
        [Description("Contact with racket")]
        ThreeThreeNine = 339,
        [Description("Contact with recall rope")]
        ThreeFourZero = 340,
        [Description("Contact with relay baton")]
        ThreeFourOne = 341,
        [Description("Contact with rifle")]
        ThreeFourTwo = 342,
        [Description("Contact with riggers")]
        ThreeFourThree = 343,
        [Description("Contact with rim")]
        ThreeFourFive = 345,
        [Description("Contact with rings")]
        ThreeFourSix = 346,
        [Description("Contact with safety belt")]
        ThreeFourSeven = 347,
        [Description("Contact with seat track")]
        ThreeFourEight = 348,
        [Description("Contact with shoe (spike)")]
        ThreeFourNine = 349,
        [Description("Contact with shot")]
        ThreeFiveZero = 350,
        [Description("Contact with side of pool/timing pad at finish")]
        ThreeFiveOne = 351,
        [Description("Contact with skate")]
        ThreeFiveTwo = 352,
        [Description("Contact with ski")]
        ThreeFiveThree = 353,
        [Description("Contact with spring board")]
        ThreeFiveFour = 354,
        [Description("Contact with stairs/steps/ladders")]
        ThreeFiveFive = 355,
        [Description("Contact with standard/pole")]
        ThreeFiveSix = 356,
        [Description("Contact with start block")]
        ThreeFiveSeven = 357,
        [Description("Contact with starting block")]
        ThreeFiveEight = 358,
        [Description("Contact with starting gate")]
        ThreeFiveNine = 359,
        [Description("Contact with stick")]
        ThreeSixZero = 360,
        [Description("Contact with strap bar")]
        ThreeSixOne = 361,
        [Description("Contact with targets")]
        ThreeSixTwo = 362,
        [Description("Contact with trampoline")]
        ThreeSixThree = 363,
        [Description("Contact with uneven bars")]
        ThreeSixFour = 364,
        [Description("Contact with vault")]
        ThreeSixFive = 365,
        [Description("Contact with weapon (Epee, foil, or sabre)")]
        ThreeSixSix = 366,
        [Description("Contact with weight")]
        ThreeSixSeven = 367,
        [Description("Hit by ball (elevated)")]
        ThreeSixEight = 368,
        [Description("Hit by ball (on the ground)")]
        ThreeSixNine = 369,
        [Description("Hit by fair batted ball (ground ball)")]
        ThreeSevenZero = 370,
        [Description("Hit by fair batted ball (line drive)")]
        ThreeSevenOne = 371,
        [Description("Hit by foul batted ball")]
        ThreeSevenTwo = 372,
        [Description("Hit by pitch")]
        ThreeSevenThree = 373,
        [Description("Hit by thrown ball (non-pitch)")]
        ThreeSevenFour = 374,
        [Description("Contact with side of pool/timing pad during turn")]
        ThreeSevenFive = 375,
        [Description("Contact with athletes horse")]
        ThreeSevenSix = 376,
        [Description("Contact with other athletes horse")]
        ThreeSevenSeven = 377,
        [Description("Contact with pickup mans horse")]
        ThreeSevenEight = 378,
        [Description("Contact with bucking horse")]
        ThreeSevenNine = 379,
        [Description("Contact with rough stock (e.g., bull, calf, goat, steer)")]
        ThreeEightZero = 380,
        [Description("Contact with jump")]
        ThreeEightOne = 381,
        [Description("Contact with gate/chute")]
        ThreeEightTwo = 382,
        [Description("Contact with arena fence")]
        ThreeEightThree = 383,
        [Description("Contact with cone")]
        ThreeEightFour = 384,
        [Description("Contact with barrel")]
        ThreeEightFive = 385,
        [Description("Contact with prop (e.g., megaphone, flag)")]
        ThreeEightSix = 386,
        [Description("Contact with Side of Pool")]
        ThreeEightSeven = 387,
        [Description("Contact with bar wire/post")]
        FourZeroOne = 401,
        [Description("Contact with bench/chairs/people")]
        FourZeroTwo = 402,
        [Description("Contact with cart path")]
        FourZeroThree = 403,
        [Description("Contact with chalk box")]
        FourZeroFour = 404,
        [Description("Contact with coach boat")]
        FourZeroFive = 405,
        [Description("Contact with dock")]
        FourZeroSix = 406,
        [Description("Contact with dugout")]
        FourZeroSeven = 407,
        [Description("Contact with fencing")]
        FourZeroEight = 408,
        [Description("Contact with foul territory fence")]
        FourZeroNine = 409,
        [Description("Contact with gate on course")]
        FourOneZero = 410,
        [Description("Contact with goal posts")]
        FourOneOne = 411,
        [Description("Contact with gutter")]
        FourOneTwo = 412,
        [Description("Contact with judges table")]
        FourOneThree = 413,
        [Description("Contact with lane/course markers")]
        FourOneFour = 414,
        [Description("Contact with lap counters/bell")]
        FourOneFive = 415,
        [Description("Contact with lift pole")]
        FourOneSix = 416,
        [Description("Contact with media equipment")]
        FourOneSeven = 417,
        [Description("Contact with medical/water station")]
        FourOneEight = 418,
        [Description("Contact with officials area/stand")]
        FourOneNine = 419,
        [Description("Contact with scoring table")]
        FourTwoZero = 420,
        [Description("Contact with ski fence")]
        FourTwoOne = 421,
        [Description("Contact with standard")]
        FourTwoTwo = 422,
        [Description("Contact with tree/bush")]
        FourTwoThree = 423,
        [Description("Contact with wall")]
        FourTwoFour = 424,
        [Description("Contact with water hazard")]
        FourTwoFive = 425,
        [Description("Contact with yard marker")]
        FourTwoSix = 426,
        [Description("Contact with swim bench")]
        FourTwoSeven = 427,
        [Description("Contact with passed ball")]
        FourTwoEight = 428,
        [Description("Contact with shot ball")]
        FourTwoNine = 429,
        [Description("With other players head")]
        FourThreeZero = 430,
        [Description("With other players shoulder")]
        FourThreeOne = 431,
        [Description("With other players other body site (e.g. elbow, knee, etc)")]
        FourThreeTwo = 432,
        [Description("No Specific Mechanism")]
        NineNineNineSeven = 9997,
        [Description("x Other")]
        NineNineNineEight = 9998,
        [Description("z Unknown")]
        NineNineNineNine = 9999
    }

    public enum DranelixInjuryNewCode
    {
        [Description("New Injury")]
        Zero = 0,
        [Description("Recurrence of an injury earlier in the current academic year")]
        One = 1,
        [Description("Recurrence of an injury from a previous academic year")]
        Two = 2,
        [Description("z Missing or unknown")]
        NineNineNineNine = 9999
    }

    public enum DranelixInjuryOutcomeCode
    {
        [Description("Did not interfere with activity")]
        One = 1,
        [Description("Returned to team activity within same session as the injury")]
        Two = 2,
        [Description("Removed from team activity session (returned within 24 hours)")]
        Three = 3,
        [Description("Out for remainder of season")]
        Eight = 8,
        [Description("Death or catastrophic injury")]
        Nine = 9,
        [Description("Career-ending injury (Medical disqualification)")]
        OneZero = 10,
        [Description("Career-ending injury (Athletes decision)")]
        OneOne = 11,
        [Description("Prevented particip for more than 24 hrs but athlete ret. before end of season")]
        OneTwo = 12,
        [Description("Interfered with 1 or more consecutive sessions")]
        OneThree = 13,
        [Description("Complicated/intermittent return to play")]
        NineNineNineEight = 9998,
        [Description("x Unknown")]
        NineNineNineNine = 9999
    }

    public enum DranelixInjurySegEventCode
    {
        [Description("Cool down")]
        One = 1,
        [Description("Event (competition)")]
        Two = 2,
        [Description("Event (practice)")]
        Three = 3,
        [Description("Finals")]
        Four = 4,
        [Description("First half")]
        Five = 5,
        [Description("First period")]
        Six = 6,
        [Description("First quarter")]
        Seven = 7,
        [Description("Fourth quarter")]
        Eight = 8,
        [Description("Fourth period")]
        Nine = 9,
        [Description("Game/set 1")]
        OneZero = 10,
        [Description("Game/set 2")]
        OneOne = 11,
        [Description("Game/set 3")]
        OneTwo = 12,
        [Description("Game/set 4")]
        OneThree = 13,
        [Description("Game/set 5")]
        OneFour = 14,
        [Description("Half-time")]
        OneFive = 15,
        [Description("Innings 1-3")]
        OneSix = 16,
        [Description("Innings 4-6")]
        OneSeven = 17,
        [Description("Innings 7-9")]
        OneEight = 18,
        [Description("Overtime")]
        OneNine = 19,
        [Description("Preliminaries")]
        TwoZero = 20,
        [Description("Second half")]
        TwoOne = 21,
        [Description("Second period")]
        TwoTwo = 22,
        [Description("Second quarter")]
        TwoThree = 23,
        [Description("Third period")]
        TwoFour = 24,
        [Description("Third quarter")]
        TwoFive = 25,
        [Description("Warm-up")]
        TwoSix = 26,
        [Description("Groom and tack")]
        TwoSeven = 27,
        [Description("Inning 7")]
        TwoEight = 28,
        [Description("First 30 minutes of practice")]
        TwoNine = 29,
        [Description("Second 30 minutes of practice")]
        ThreeZero = 30,
        [Description("1-2 hours into practice")]
        ThreeOne = 31,
        [Description("More than 2 hours into practice")]
        ThreeTwo = 32,
        [Description("Extra Innings")]
        ThreeThree = 33,
        [Description("1st Overtime")]
        ThreeFour = 34,
        [Description("2nd Overtime")]
        ThreeFive = 35,
        [Description("3rd Overtime")]
        ThreeSix = 36,
        [Description("Within 1st mile of running")]
        ThreeSeven = 37,
        [Description("Within 2nd mile of running")]
        ThreeEight = 38,
        [Description("Within 3rd mile of running")]
        ThreeNine = 39,
        [Description("Within 4th mile of running")]
        FourZero = 40,
        [Description("Within 5th mile of running")]
        FourOne = 41,
        [Description("Within 6th mile of running")]
        FourTwo = 42,
        [Description("Within 7th mile of running")]
        FourThree = 43,
        [Description("Within 8th mile of running")]
        FourFour = 44,
        [Description("Within 9th mile of running")]
        FourFive = 45,
        [Description("Within 10th mile of running")]
        FourSix = 46,
        [Description("Within 11th mile of running")]
        FourSeven = 47,
        [Description("Within 12th mile of running")]
        FourEight = 48,
        [Description("Within 13th mile of running")]
        FourNine = 49,
        [Description("Within 14th mile of running")]
        FiveZero = 50,
        [Description("Within 15th mile of running")]
        FiveOne = 51,
        [Description("Greater than 15th mile of running")]
        FiveTwo = 52,
        [Description("x Other")]
        NineEight = 98,
        [Description("z Unknown")]
        NineNine = 99
    }

    public enum DranelixInjurySideCode
    {
        [Description("Left")]
        L = 0,
        [Description("Right")]
        R = 1,
        [Description("Bilateral")]
        B = 2,
        [Description("z Does not apply")]
        D = 3,
        [Description("x Unknown")]
        U = 9999
    }

    public enum DranelixInjuryYesNoCode
    {
        [Description("No")]
        Zero = 0,
        [Description("Yes")]
        One = 1,
        [Description("z Unknown")]
        NineNineNineNine = 9999
    }

    public enum DranelixSportActivityCode
    {
        [Description("10,000 m/6 mile")]
        One = 1,
        [Description("12,000 m")]
        Two = 2,
        [Description("4 (4 + cox)")]
        Three = 3,
        [Description("5,000 m/3mi")]
        Four = 4,
        [Description("8 (8 + cox)")]
        Five = 5,
        [Description("Air rifle - standing")]
        Six = 6,
        [Description("Alpine - giant slalom")]
        Seven = 7,
        [Description("Alpine - slalom")]
        Eight = 8,
        [Description("Ball/puck handling")]
        OneZero = 10,
        [Description("Base coaching")]
        OneOne = 11,
        [Description("Batting")]
        OneTwo = 12,
        [Description("Being blocked")]
        OneThree = 13,
        [Description("Being tackled")]
        OneFour = 14,
        [Description("Blocking")]
        OneFive = 15,
        [Description("Blocking shot")]
        OneSix = 16,
        [Description("Bowling")]
        OneSeven = 17,
        [Description("Carrying equipment")]
        OneEight = 18,
        [Description("Checking")]
        OneNine = 19,
        [Description("Chipping")]
        TwoZero = 20,
        [Description("Conditioning (land)")]
        TwoOne = 21,
        [Description("Conditioning (water)")]
        TwoTwo = 22,
        [Description("Corner kick")]
        TwoThree = 23,
        [Description("Counter attack")]
        TwoFour = 24,
        [Description("Cross country - classic")]
        TwoFive = 25,
        [Description("Cross country - free style")]
        TwoSix = 26,
        [Description("Defending")]
        TwoSeven = 27,
        [Description("Digging")]
        TwoEight = 28,
        [Description("Dive - 1 m board")]
        ThreeZero = 30,
        [Description("Dive - 1 m platform")]
        ThreeOne = 31,
        [Description("Dive - 3 m board")]
        ThreeTwo = 32,
        [Description("Dive - 3 m platform")]
        ThreeThree = 33,
        [Description("Dive - 5 m platform")]
        ThreeFour = 34,
        [Description("Dive - 7.5 m platform")]
        ThreeFive = 35,
        [Description("Dive - 10 m platform")]
        ThreeSix = 36,
        [Description("Diving - not specified")]
        ThreeSeven = 37,
        [Description("Driving")]
        ThreeEight = 38,
        [Description("Dueling-Epee")]
        ThreeNine = 39,
        [Description("Dueling-Foil")]
        FourZero = 40,
        [Description("Dueling-Sabre")]
        FourOne = 41,
        [Description("Escape")]
        FourTwo = 42,
        [Description("Face off")]
        FourThree = 43,
        [Description("Fall")]
        FourFour = 44,
        [Description("Fielding")]
        FourFive = 45,
        [Description("Fitness - Other")]
        FourSix = 46,
        [Description("Free Hit/Kick")]
        FourEight = 48,
        [Description("General play")]
        FourNine = 49,
        [Description("Goaltending/keeping")]
        FiveZero = 50,
        [Description("Heading ball")]
        FiveTwo = 52,
        [Description("Jumping - High jump")]
        FiveThree = 53,
        [Description("Jumping - Long jump")]
        FiveFour = 54,
        [Description("Jumping - Triple jump")]
        FiveFive = 55,
        [Description("Kicking")]
        FiveSix = 56,
        [Description("Chasing/diving for ball")]
        FiveSeven = 57,
        [Description("Near fall")]
        FiveNine = 59,
        [Description("Passing")]
        SixOne = 61,
        [Description("Penalty corner")]
        SixTwo = 62,
        [Description("Penalty shot")]
        SixThree = 63,
        [Description("Pitching")]
        SixFour = 64,
        [Description("Pole vaulting")]
        SixFive = 65,
        [Description("Putting")]
        SixSeven = 67,
        [Description("Rebounding")]
        SixEight = 68,
        [Description("Catching/Receiving Pass")]
        SixNine = 69,
        [Description("Reversal")]
        SevenZero = 70,
        [Description("Riding")]
        SevenOne = 71,
        [Description("Rowing (water)")]
        SevenThree = 73,
        [Description("Rowing (land)")]
        SevenFour = 74,
        [Description("Running")]
        SevenFive = 75,
        [Description("Running - distance (800m to 10,000m)")]
        SevenSix = 76,
        [Description("Running (hurdles)")]
        SevenSeven = 77,
        [Description("Running - sprints (60m to 400m)")]
        SevenEight = 78,
        [Description("Running (relays)")]
        SevenNine = 79,
        [Description("Base Running")]
        EightZero = 80,
        [Description("Screening")]
        EightOne = 81,
        [Description("Serving")]
        EightTwo = 82,
        [Description("Setting")]
        EightThree = 83,
        [Description("Shooting")]
        EightFour = 84,
        [Description("Skiing")]
        EightFive = 85,
        [Description("Skiing - roller (land)")]
        EightSix = 86,
        [Description("Slidetackle (being tackled)")]
        EightSeven = 87,
        [Description("Slidetackle (tackler)")]
        EightEight = 88,
        [Description("Sliding")]
        EightNine = 89,
        [Description("Smallbore (kneeling)")]
        NineZero = 90,
        [Description("Smallbore (prone)")]
        NineOne = 91,
        [Description("Smallbore (standing)")]
        NineTwo = 92,
        [Description("Sparring")]
        NineThree = 93,
        [Description("Attacking/Hitting")]
        NineFour = 94,
        [Description("Spotting")]
        NineFive = 95,
        [Description("Steeplechase")]
        NineSix = 96,
        [Description("Swim - backstroke")]
        NineSeven = 97,
        [Description("Swim - breast")]
        NineEight = 98,
        [Description("Swim - butterfly")]
        NineNine = 99,
        [Description("Swim - freestyle")]
        OneZeroZero = 100,
        [Description("Swim - medley")]
        OneZeroOne = 101,
        [Description("Swimming for a neutral ball")]
        OneZeroTwo = 102,
        [Description("Tackling")]
        OneZeroThree = 103,
        [Description("Takedown")]
        OneZeroFour = 104,
        [Description("Technique")]
        OneZeroFive = 105,
        [Description("Throwing")]
        OneZeroSix = 106,
        [Description("Throwing - discus")]
        OneZeroSeven = 107,
        [Description("Throwing - javelin")]
        OneZeroEight = 108,
        [Description("Throwing - shot")]
        OneZeroNine = 109,
        [Description("Throwing - weight")]
        OneOneZero = 110,
        [Description("Throwing - hammer")]
        OneOneOne = 111,
        [Description("Transition (defense)")]
        OneOneTwo = 112,
        [Description("Transition (offense)")]
        OneOneThree = 113,
        [Description("Trampoline")]
        OneOneFour = 114,
        [Description("Volley Shot")]
        OneOneSeven = 117,
        [Description("Weights")]
        OneOneEight = 118,
        [Description("Skating")]
        OneTwoZero = 120,
        [Description("Forehand Shot")]
        OneTwoOne = 121,
        [Description("Backhand Shot")]
        OneTwoTwo = 122,
        [Description("Half-Volley Shot")]
        OneTwoThree = 123,
        [Description("Overhead Smash Shot")]
        OneTwoFour = 124,
        [Description("Lob Shot")]
        OneTwoFive = 125,
        [Description("Drop Shot")]
        OneTwoSix = 126,
        [Description("Balance beam - Mount")]
        OneTwoSeven = 127,
        [Description("Balance beam - Routine: Flight series")]
        OneTwoEight = 128,
        [Description("Balance beam - Routine: Leap series")]
        OneTwoNine = 129,
        [Description("Balance beam - Routine: Other")]
        OneThreeZero = 130,
        [Description("Balance beam - Dismount")]
        OneThreeOne = 131,
        [Description("Floor exercise - Dance skill")]
        OneThreeTwo = 132,
        [Description("Floor exercise - Strength skill")]
        OneThreeThree = 133,
        [Description("Floor exercise - Tumble/salto")]
        OneThreeFour = 134,
        [Description("Floor exercise - Other")]
        OneThreeFive = 135,
        [Description("Uneven bars - Mount")]
        OneThreeSix = 136,
        [Description("Uneven bars - Routine: Release move")]
        OneThreeSeven = 137,
        [Description("Uneven bars - Routine: Other")]
        OneThreeEight = 138,
        [Description("Uneven bars - Dismount")]
        OneThreeNine = 139,
        [Description("Vault - Mount: Running")]
        OneFourZero = 140,
        [Description("Vault - Mount: Contact with spring board")]
        OneFourOne = 141,
        [Description("Vault - Mount: Contact with table")]
        OneFourTwo = 142,
        [Description("Vault - Dismount")]
        OneFourThree = 143,
        [Description("High bar - Mount")]
        OneFourFour = 144,
        [Description("High bar - Routine: Release Move")]
        OneFourFive = 145,
        [Description("High bar - Routine: Other")]
        OneFourSix = 146,
        [Description("High bar - Dismount")]
        OneFourSeven = 147,
        [Description("Parallel bars - Mount")]
        OneFourEight = 148,
        [Description("Parallel bars - Routine: Release move")]
        OneFourNine = 149,
        [Description("Parallel bars - Routine: Other")]
        OneFiveZero = 150,
        [Description("Parallel bars - Dismount")]
        OneFiveOne = 151,
        [Description("Pommel horse - Mount")]
        OneFiveTwo = 152,
        [Description("Pommel horse - Routine: Moore/Spindle")]
        OneFiveThree = 153,
        [Description("Pommel horse - Routine: Flare")]
        OneFiveFour = 154,
        [Description("Pommel horse - Routine: Other")]
        OneFiveFive = 155,
        [Description("Pommel horse - Dismount")]
        OneFiveSix = 156,
        [Description("Rings - Mount")]
        OneFiveSeven = 157,
        [Description("Rings - Routine: Spinning skill")]
        OneFiveEight = 158,
        [Description("Rings - Routine: Strength skill")]
        OneFiveNine = 159,
        [Description("Rings - Routine: Other")]
        OneSixZero = 160,
        [Description("Rings - Dismount")]
        OneSixOne = 161,
        [Description("Playing offense on the perimeter")]
        OneSixTwo = 162,
        [Description("Playing defense on the perimeter")]
        OneSixThree = 163,
        [Description("Driving on offense")]
        OneSixFour = 164,
        [Description("Playing 2-meter offense")]
        OneSixFive = 165,
        [Description("Playing 2-meter defense")]
        OneSixSix = 166,
        [Description("Equitation on the flat")]
        OneSixSeven = 167,
        [Description("Equitation over fences - Riding")]
        OneSixEight = 168,
        [Description("Equitation over fences - Jumping")]
        OneSixNine = 169,
        [Description("Horsemanship")]
        OneSevenZero = 170,
        [Description("Reining")]
        OneSevenOne = 171,
        [Description("Dressage")]
        OneSevenTwo = 172,
        [Description("Bareback riding")]
        OneSevenThree = 173,
        [Description("Barrel racing")]
        OneSevenFour = 174,
        [Description("Breakaway roping")]
        OneSevenFive = 175,
        [Description("Bucking machine")]
        OneSevenSix = 176,
        [Description("Bull riding")]
        OneSevenSeven = 177,
        [Description("Goat tying")]
        OneSevenEight = 178,
        [Description("Saddle bronc riding")]
        OneSevenNine = 179,
        [Description("Steer wrestling")]
        OneEightZero = 180,
        [Description("Team roping header")]
        OneEightOne = 181,
        [Description("Team roping heeler")]
        OneEightTwo = 182,
        [Description("Tie-down roping")]
        OneEightThree = 183,
        [Description("Partner stunt")]
        OneEightFour = 184,
        [Description("Toss (e.g. basket toss, elevator toss, etc.)")]
        OneEightFive = 185,
        [Description("Standing tumbling (e.g., stationary flips, back handsprings, etc.)")]
        OneEightSix = 186,
        [Description("Pyramid (e.g., multiple partner stunts)")]
        OneEightSeven = 187,
        [Description("Moving tumbling (e.g., round-off back handspring, series of flips and/or twists)")]
        OneEightEight = 188,
        [Description("Jump")]
        OneEightNine = 189,
        [Description("Being Checked")]
        OneNineZero = 190,
        [Description("Scramble")]
        OneNineOne = 191,
        [Description("Being screened")]
        OneNineTwo = 192,
        [Description("Entry play")]
        OneNineThree = 193,
        [Description("Posting up")]
        OneNineFour = 194,
        [Description("Driving to the basket")]
        OneNineFive = 195,
        [Description("Defending - perimeter")]
        OneNineSix = 196,
        [Description("Defending - rim")]
        OneNineSeven = 197,
        [Description("Defending - post")]
        OneNineEight = 198,
        [Description("Throwing to 1st base")]
        OneNineNine = 199,
        [Description("Throwing to 2nd base")]
        TwoZeroZero = 200,
        [Description("Throwing to 3rd base")]
        TwoZeroOne = 201,
        [Description("Throwing to Home")]
        TwoZeroTwo = 202,
        [Description("Dunking Basketball")]
        TwoZeroThree = 203,
        [Description("Blocking or being blocked below the waist")]
        TwoZeroFour = 204,
        [Description("Running - Indoors")]
        TwoZeroFive = 205,
        [Description("Floor exercise - Leap Series")]
        TwoZeroSix = 206,
        [Description("Jumping/Leaping/Diving")]
        TwoZeroSeven = 207,
        [Description("x Other")]
        NineNineEight = 998,
        [Description("z Unknown")]
        NineNineNine = 999
    }

    public enum DranelixSportCode
    {
        [Description("Cross Country (M)")]
        CCM = 0,
        [Description("Cross Country (W)")]
        CCW = 1,
        [Description("Football (M)")]
        FBM = 2,
        [Description("Field Hockey (W)")]
        FHW = 3,
        [Description("Soccer (M)")]
        SOM = 4,
        [Description("Soccer (W)")]
        SOW = 5,
        [Description("Volleyball (W)")]
        VBW = 6,
        [Description("Water Polo (M)")]
        WPM = 7,
        [Description("Basketball (M)")]
        BBM = 8,
        [Description("Basketball (W)")]
        BBW = 9,
        [Description("Bowling (W)")]
        BOW = 10,
        [Description("Fencing (M)")]
        FEM = 11,
        [Description("Fencing (W)")]
        FEW = 12,
        [Description("Gymnastics (M)")]
        GYM = 13,
        [Description("Gymnastics (W)")]
        GYW = 14,
        [Description("Ice Hockey (M)")]
        IHM = 15,
        [Description("Ice Hockey (W)")]
        IHW = 16,
        [Description("Rifle (M)")]
        RIM = 17,
        [Description("Rifle (W)")]
        RIW = 18,
        [Description("Skiing (M)")]
        SKM = 19,
        [Description("Skiing (W)")]
        SKW = 20,
        [Description("Swimming & Diving (M)")]
        SWM = 21,
        [Description("Swimming & Diving (W)")]
        SWW = 22,
        [Description("Wrestling (M)")]
        WRM = 23,
        [Description("Track & Field (M)")]
        TRM = 24,
        [Description("Track & Field (W)")]
        TRW = 25,
        [Description("Baseball (M)")]
        BAM = 26,
        [Description("Beach Volleyball (W)")]
        BVW = 27,
        [Description("Rowing (W)")]
        CRW = 28,
        [Description("Golf (M)")]
        GOM = 29,
        [Description("Golf (W)")]
        GOW = 30,
        [Description("Lacrosse (M)")]
        LAM = 31,
        [Description("Lacrosse (W)")]
        LAW = 32,
        [Description("Softball (W)")]
        SBW = 33,
        [Description("Tennis (M)")]
        TEM = 34,
        [Description("Tennis (W)")]
        TEW = 35,
        [Description("Volleyball (M)")]
        VBM = 36,
        [Description("Water Polo (W)")]
        WPW = 37,
        [Description("Cheer")]
        CHE = 38,
        [Description("Equestrian")]
        EQ = 39,
        [Description("Rodeo")]
        RO = 40,
        [Description("Rifle")]
        RI = 41,
        [Description("Indoor Track and Field (M)")]
        TIM = 42,
        [Description("Indoor Track and Field (W)")]
        TIW = 43,
        [Description("Outdoor Track and Field (M)")]
        TOM = 44,
        [Description("Outdoor Track and Field (W)")]
        TOW = 45,
        [Description("Wrestling (W)")]
        WRW = 46
    }

    public enum DranelixSportLocationCode
    {
        [Description("Apparatus")]
        One = 1,
        [Description("Back court")]
        Two = 2,
        [Description("Behind goal (defense)")]
        Three = 3,
        [Description("Behind goal (offense)")]
        Four = 4,
        [Description("Bench/Sideline")]
        Five = 5,
        [Description("Clubhouse")]
        Six = 6,
        [Description("Corner")]
        Seven = 7,
        [Description("Course")]
        Eight = 8,
        [Description("Driving range")]
        Nine = 9,
        [Description("First base")]
        OneZero = 10,
        [Description("Front court")]
        OneOne = 11,
        [Description("Gym")]
        OneTwo = 12,
        [Description("Home plate")]
        OneThree = 13,
        [Description("Indoor multiuse facility")]
        OneFour = 14,
        [Description("Infield")]
        OneFive = 15,
        [Description("Lane")]
        OneSix = 16,
        [Description("Midfield/court (defense)")]
        OneSeven = 17,
        [Description("Midfield/court (offense)")]
        OneEight = 18,
        [Description("Out of bounds")]
        OneNine = 19,
        [Description("Outfield")]
        TwoZero = 20,
        [Description("Pitchers mound")]
        TwoOne = 21,
        [Description("Putting green")]
        TwoTwo = 22,
        [Description("Red Zone (offense)")]
        TwoThree = 23,
        [Description("Red Zone (defense)")]
        TwoFour = 24,
        [Description("Road/trail")]
        TwoFive = 25,
        [Description("Second base")]
        TwoSix = 26,
        [Description("Tennis court")]
        TwoSeven = 27,
        [Description("Third base")]
        TwoEight = 28,
        [Description("Track (Indoor)")]
        TwoNine = 29,
        [Description("Track (Outdoor)")]
        ThreeZero = 30,
        [Description("Water (pool)")]
        ThreeOne = 31,
        [Description("Water (river)")]
        ThreeTwo = 32,
        [Description("Water (lake)")]
        ThreeThree = 33,
        [Description("Weight/Fitness Facility")]
        ThreeFour = 34,
        [Description("Within circle")]
        ThreeFive = 35,
        [Description("Outdoor Practice Field")]
        ThreeSix = 36,
        [Description("Indoor arena")]
        ThreeSeven = 37,
        [Description("Outdoor arena")]
        ThreeEight = 38,
        [Description("Horse trailer")]
        ThreeNine = 39,
        [Description("End Zone")]
        FourZero = 40,
        [Description("Barn")]
        FourOne = 41,
        [Description("Within 2 feet of center line")]
        FourTwo = 42,
        [Description("Forward (Between 2 ft of center line and 3 m line)")]
        FourThree = 43,
        [Description("Offensive Zone")]
        FourFour = 44,
        [Description("Defensive Zone")]
        FourFive = 45,
        [Description("Between the Blue Lines (around center ice)")]
        FourSix = 46,
        [Description("Baseline")]
        FourSeven = 47,
        [Description("Restricted area")]
        FourEight = 48,
        [Description("Low Post")]
        FourNine = 49,
        [Description("In the paint")]
        FiveZero= 50,
        [Description("Short corner")]
        FiveOne = 51,
        [Description("High post")]
        FiveTwo = 52,
        [Description("Elbow")]
        FiveThree = 53,
        [Description("Wing")]
        FiveFour = 54,
        [Description("Point")]
        FiveFive = 55,
        [Description("Top of the key")]
        FiveSix = 56,
        [Description("Goal crease")]
        FiveSeven = 57,
        [Description("Goal mouth")]
        FiveEight = 58,
        [Description("Endline")]
        FiveNine = 59,
        [Description("Offensive half")]
        SixZero = 60,
        [Description("Defensive half")]
        SixOne = 61,
        [Description("Substitution box")]
        SixTwo= 62,
        [Description("Crease")]
        SixThree = 63,
        [Description("Fan")]
        SixFour = 64,
        [Description("Arc")]
        SixFive = 65,
        [Description("Draw Circle")]
        SixSix = 66,
        [Description("Attack area")]
        SixSeven = 67,
        [Description("Defensive area")]
        SixEight = 68,
        [Description("16 yard Circle (Offense)")]
        SixNine = 69,
        [Description("16 yard Circle (Defense)")]
        SevenZero = 70,
        [Description("Dugout")]
        SevenOne = 71,
        [Description("On-Deck Circle")]
        SevenTwo = 72,
        [Description("Inside the 18 yard box (Offense)")]
        SevenThree = 73,
        [Description("Inside the 18 yard box (Defense)")]
        SevenFour = 74,
        [Description("Diving Board")]
        SevenFive = 75,
        [Description("In front of Service Line")]
        SevenSix = 76,
        [Description("Behind Service Line")]
        SevenSeven = 77,
        [Description("Behind 3pt line in offensive zone")]
        SevenEight = 78,
        [Description("Behind the offensive line (in the pocket)")]
        SevenNine = 79,
        [Description("Boards")]
        EightZero = 80,
        [Description("Goal")]
        EightOne = 81,
        [Description("Service Zone")]
        EightTwo = 82,
        [Description("x Other")]
        NineEight = 98,
        [Description("z Unknown")]
        NineNine = 99
    }

    public enum DranelixSportPositionCode : int
    {
        [Description("125 lbs.")]
        One = 1,
        [Description("133 lbs.")]
        Two = 2,
        [Description("141 lbs.")]
        Three = 3,
        [Description("149 lbs.")]
        Four = 4,
        [Description("157 lbs.")]
        Five = 5,
        [Description("165 lbs.")]
        Six = 6,
        [Description("174 lbs.")]
        Seven = 7,
        [Description("184 lbs.")]
        Eight = 8,
        [Description("197 lbs.")]
        Nine = 9,
        [Description("Alpine")]
        OneZero = 10,
        [Description("Base coach")]
        OneOne = 11,
        [Description("Base runner")]
        OneTwo = 12,
        [Description("Batter")]
        OneThree = 13,
        [Description("Catcher")]
        OneFour = 14,
        [Description("Center")]
        OneFive = 15,
        [Description("Center field")]
        OneSix = 16,
        [Description("Cornerback")]
        OneSeven = 17,
        [Description("Coxswain")]
        OneEight = 18,
        [Description("Cross country")]
        OneNine = 19,
        [Description("Decathlete")]
        TwoZero = 20,
        [Description("Def End")]
        TwoOne = 21,
        [Description("Def Tackle/NG")]
        TwoFour = 24,
        [Description("Defensive back")]
        TwoFive = 25,
        [Description("Diver")]
        TwoSix = 26,
        [Description("Doubles")]
        TwoSeven = 27,
        [Description("First base")]
        TwoEight = 28,
        [Description("Flanker/Wide Receiver")]
        TwoNine = 29,
        [Description("Forward/attack")]
        ThreeZero = 30,
        [Description("Goalkeeper")]
        ThreeOne = 31,
        [Description("Guard")]
        ThreeTwo = 32,
        [Description("Heavyweight")]
        ThreeThree = 33,
        [Description("Heptathlete")]
        ThreeFour = 34,
        [Description("Holder")]
        ThreeFive = 35,
        [Description("Jumper")]
        ThreeSix = 36,
        [Description("Kicker/Punter")]
        ThreeSeven = 37,
        [Description("Left field")]
        ThreeEight = 38,
        [Description("Libero")]
        ThreeNine = 39,
        [Description("Linebacker")]
        FourZero = 40,
        [Description("Long Snapper")]
        FourOne = 41,
        [Description("Middle blocker")]
        FourTwo = 42,
        [Description("Midfielder")]
        FourThree = 43,
        [Description("Off (tight) End")]
        FourFour = 44,
        [Description("Off Guard")]
        FourFive = 45,
        [Description("Off Tackle")]
        FourSix = 46,
        [Description("Outside hitter")]
        FourSeven = 47,
        [Description("Participant")]
        FourEight = 48,
        [Description("Pentathlete")]
        FourNine = 49,
        [Description("Pitcher")]
        FiveZero = 50,
        [Description("Pole vaulter")]
        FiveOne = 51,
        [Description("Port")]
        FiveTwo = 52,
        [Description("Quarterback")]
        FiveThree = 53,
        [Description("RB/Slotback")]
        FiveFour = 54,
        [Description("Right field")]
        FiveFive = 55,
        [Description("Runner")]
        FiveSix = 56,
        [Description("Safety")]
        FiveSeven = 57,
        [Description("Second base")]
        FiveEight = 58,
        [Description("Setter")]
        FiveNine = 59,
        [Description("Shortstop")]
        SixZero = 60,
        [Description("Singles")]
        SixOne = 61,
        [Description("Special Teams (PAT/FG - Offense)")]
        SixTwo = 62,
        [Description("Special Teams (PAT/FG - Defense)")]
        SixThree = 63,
        [Description("Special Teams (Punt - Return)")]
        SixFour = 64,
        [Description("Special Teams (Punt - Coverage)")]
        SixFive = 65,
        [Description("Special Teams (Kickoff-Coverage)")]
        SixSix = 66,
        [Description("Special Teams (Kickoff-Return)")]
        SixSeven = 67,
        [Description("Starboard")]
        SixEight = 68,
        [Description("Swimmer")]
        SixNine = 69,
        [Description("Third base")]
        SevenZero = 70,
        [Description("Thrower")]
        SevenOne = 71,
        [Description("Opposite/Right Side Hitter")]
        SevenFour = 74,
        [Description("Novice")]
        SevenFive = 75,
        [Description("Intermediate")]
        SevenSix = 76,
        [Description("Open")]
        SevenSeven = 77,
        [Description("Walk Trot Canter")]
        SevenEight = 78,
        [Description("Walk Trot")]
        SevenNine = 79,
        [Description("Official Team Member")]
        EightZero = 80,
        [Description("Non-Official")]
        EightOne = 81,
        [Description("x Other")]
        NineEight = 98,
        [Description("z Unknown")]
        NineNine = 99,
        [Description("Base")]
        OneZeroOne = 101,
        [Description("Flyer")]
        OneZeroTwo = 102,
        [Description("Back spotter")]
        OneZeroThree = 103,
        [Description("Front spotter")]
        OneZeroFour = 104,
        [Description("Wing")]
        OneZeroFive = 105,
        [Description("Defense")]
        OneZeroSix = 106,
        [Description("103 lbs.")]
        OneZeroSeven = 107,
        [Description("110 lbs.")]
        OneZeroEight = 108,
        [Description("117 lbs.")]
        OneZeroNine = 109,
        [Description("124 lbs.")]
        OneOneZero = 110,
        [Description("131 lbs.")]
        OneOneOne = 111,
        [Description("138 lbs.")]
        OneOneTwo = 112,
        [Description("145 lbs.")]
        OneOneThree = 113,
        [Description("160 lbs.")]
        OneOneFour = 114,
        [Description("180 lbs.")]
        OneOneFive = 115,
        [Description("207 lbs.")]
        OneOneSix = 116
    }

    public enum DranelixSportSeasonCode : int
    {
        [Description("Preseason")]
        One = 1,
        [Description("Regular season")]
        Two = 2,
        [Description("Postseason")]
        Three = 3,
        [Description("Out of season")]
        Four = 4,
        [Description("Non-traditional season")]
        Five = 5,
        [Description("Summer")]
        Six = 6
    }

    public enum DranelixSportSurfaceCode : int
    {
        [Description("gym/court floor")]
        One = 1,
        [Description("natural grass")]
        Two = 2,
        [Description("Field/Other turf")]
        Three = 3,
        [Description("other turf")]
        Four = 4,
        [Description("floor mat")]
        Five = 5,
        [Description("water")]
        Six = 6,
        [Description("ice/snow")]
        Seven = 7,
        [Description("clay")]
        OneZero = 10,
        [Description("hard court")]
        OneOne = 11,
        [Description("synthetic")]
        OneTwo = 12,
        [Description("track")]
        OneThree = 13,
        [Description("trail")]
        OneFour = 14,
        [Description("sand")]
        OneFive = 15,
        [Description("road")]
        OneSix = 16,
        [Description("Wet natural grass")]
        OneEight = 18,
        [Description("Wet turf")]
        OneNine = 19,
        [Description("Wet Floor mat")]
        TwoZero = 20,
        [Description("Wet hard court")]
        TwoOne = 21,
        [Description("Wet synthetic")]
        TwoTwo = 22,
        [Description("Wet track")]
        TwoThree = 23,
        [Description("Wet road")]
        TwoFour = 24,
        [Description("x Other")]
        NineNineNineEight = 9998,
        [Description("z Unknown")]
        NineNineNineNine = 9999
    }

    public enum DrugUtilizationResultSeverity
    {
        [Description("Allergy")]
        Allergy,
        [Description("Food")]
        Food,
        [Description("DuplicateTherapy")]
        DuplicateTherapy,
        [Description("DrugDrugCritical")]
        DrugDrugCritical,
        [Description("DrugDrugWarning")]
        DrugDrugWarning,
        [Description("BreastfeedingCritical")]
        BreastfeedingCritical,
        [Description("BreastfeedingWarning")]
        BreastfeedingWarning,
        [Description("BreastfeedingInfo")]
        BreastfeedingInfo,
        [Description("PregnancyCrticial")]
        PregnancyCrticial,
        [Description("PregnancyWarning")]
        PregnancyWarning,
        [Description("PregnancyInfo")]
        PregnancyInfo,
        [Description("DrugDiseaseCritical")]
        DrugDiseaseCritical,
        [Description("DrugDiseaseWarning")]
        DrugDiseaseWarning
    }

    public enum DrugUtilizationResultType
    {
        [Description("Pregnancy")]
        Pregnancy,
        [Description("Breast Feeding")]
        Lacating,
        [Description("Allergy")]
        Allergy,
        [Description("Drug Interaction")]
        Interaction,
        [Description("Drug-Disease")]
        DrugDisease,
        [Description("Duplicate Therapy")]
        DuplicateTherapy,
        [Description("Food")]
        Food
    }

    public enum EClaimProviderGrouping
    {
        [Description("Institution")]
        Institution,
        [Description("Site")]
        Site,
        [Description("Division")]
        Division,
    }

    public enum EmergencyContactRelationship
    {
        [Description("Spouse")]
        Spouse,
        [Description("Guardian")]
        Guardian,
        [Description("Parent")]
        Parent,
        [Description("Other")]
        Other
    }

    public enum EncounterNoteAssociation
    {
        [Description("Linked To Chart Note")]
        LinkedToChartNote,
        [Description("Created From Chart Note")]
        CreatedFromChartNote
    }

    public enum EncounterType
    {
        [Description("Appointment")]
        Appointment,
        [Description("Laboratory")]
        Laboratory,
        [Description("Medication Renewal")]
        MedicationRenewal,
        [Description("Radiology")]
        Radiology,
        [Description("Pharmacy")]
        Pharmacy,
        [Description("Phone/Email")]
        Telephone,
        [Description("Other")]
        Other,
        [Description("Referral")]
        Referral,
        [Description("Immunization")]
        Immunization,
        [Description("Encounter Summary")]
        EncounterSummary,
        [Description("Sports Medicine")]
        SportsMedicine,
        // The other name callers give a renewal encounter.
        Renewal = MedicationRenewal,
    }

    public enum EpcsDigest
    {
        [Description("Version One")]
        VersionOne,
        [Description("Version Two")]
        VersionTwo
    }

    public enum FormPublishDestination
    {
        [Description("Portal & Self Check-In")]
        Both,
        [Description("Portal")]
        Portal,
        [Description("Self Check-In")]
        SelfCheckin
    }

    public enum FormType
    {
        [Description("Exam")]
        Exam,
        [Description("Lab")]
        Lab,
        [Description("Rad")]
        Rad,
        [Description("Immunization")]
        Immunization,
        [Description("Health History")]
        HealthHistory,
        [Description("Appointment")]
        Appointment,
        [Description("Administrative")]
        Administrative,
        [Description("Accommodations")]
        Accommodations
    }

    public enum FullTime
    {
        [Description("Full Time")]
        FullTime,
        [Description("Part Time")]
        PartTime
    }

    public enum Gender
    {
        [Description("Male")]
        Male,
        [Description("Female")]
        Female,
        [Description("Other")]
        Other,
        // The other name callers give a male.
        [Description("Male")]
        Males = Male,
    }

    public enum ImmDisease
    {
        [Description("Measles")]
        Measles,
        [Description("Mumps")]
        Mumps,
        [Description("Rubella")]
        Rubella,
        [Description("Hepatitis A")]
        HepatitisA,
        [Description("Hepatitis B")]
        HepatitisB,
        [Description("Varicella")]
        Varicella,
        [Description("Meningococcal")]
        Meningococcal,
        [Description("HPV")]
        HPV,
        [Description("Influenza")]
        Influenza,
        [Description("H1N1")]
        HOneNOne,
        [Description("Inactivated Poliovirus")]
        InactivatedPoliovirus,
        [Description("Tetanus")]
        Tetanus,
        [Description("Diphtheria")]
        Diphtheria,
        [Description("Pertussis")]
        Pertussis,
        [Description("Tuberculosis")]
        Tuberculosis,
        [Description("Yellow Fever")]
        YellowFever,
        [Description("Typhoid")]
        Typhoid,
        [Description("Rabies")]
        Rabies,
        [Description("Japanese Encephalitis")]
        JapaneseEncephalitis,
        [Description("Anthrax")]
        Anthrax,
        [Description("Smallpox")]
        Smallpox,
        [Description("Pneumococcal")]
        Pneumococcal,
        [Description("Hib")]
        Hib,
        [Description("Rotavirus")]
        Rotavirus,
        [Description("Herpes Zoster")]
        HerpesZoster = 25,
        [Description("Hepatitis C")]
        HepatitisC,
        [Description("Lyme Disease ")]
        LymeDisease,
        [Description("Custom 1")]
        CustomOne,
        [Description("Custom 2")]
        CustomTwo,
        [Description("Custom 3")]
        CustomThree,
        [Description("Custom 4")]
        CustomFour,
        [Description("Custom 5")]
        CustomFive,
        [Description("Meningococcal B")]
        MeningococcalB,
        [Description("Cholera")]
        Cholera,
        [Description("COVID-19")]
        COVID19,
        [Description("Mpox")]
        Monkeypox,
        [Description("RSV")]
        RSV,
        [Description("Chikungunya")]
        Chikungunya
    }

    public enum ImmExposure
    {
        [Description("Rabies")]
        Rabies,
        [Description("H1N1")]
        HOneNOne,
        [Description("COVID-19")]
        COVID19,
        [Description("Mpox")]
        Monkeypox,
        [Description("Varicella")]
        Varicella,
        [Description("Tuberculosis")]
        Tuberculosis
    }

    public enum ImmTbInfoType
    {
        [Description("Chest X-ray")]
        ChestXray = 1,
        [Description("INH Treatment")]
        INH = 2,
        [Description("PPD")]
        PPD = 3,
        [Description("QFT-G")]
        QFTG = 4,
        [Description("T-Spot")]
        TSpot = 5,
        [Description("Treatment")]
        Treatment = 6,
        [Description("MTB/RIF")]
        MTBRIF = 7,

        // The other names callers give the kinds.
        ChestXRay = ChestXray,
        XRay = ChestXray,
        InhTherapy = INH,
        Inh = INH,
        MtbRif = MTBRIF,
        NAATestTb = MTBRIF,
    }

    public enum ImmVaccineType
    {
        [Description("HepB")]
        HepB,
        [Description("HepAB")]
        HepAB = 2,
        [Description("HepA")]
        HepA,
        [Description("Mumps")]
        Mumps,
        [Description("Measles")]
        Measles,
        [Description("Rubella")]
        Rubella,
        [Description("MMR")]
        MMR,
        [Description("Varicella")]
        Varicella,
        [Description("MeningococcalMCV")]
        MeningococcalMCV,
        [Description("HPV")]
        HPV,
        [Description("Influenza")]
        Influenza,
        [Description("HOneNOne")]
        HOneNOne,
        [Description("IPV")]
        IPV,
        [Description("Tetanus")]
        Tetanus,
        [Description("Diphtheria")]
        Diphtheria,
        [Description("YellowFever")]
        YellowFever = 18,
        [Description("TyphoidOral")]
        TyphoidOral,
        [Description("Rabies")]
        Rabies,
        [Description("JapaneseEncephalitisJeVax")]
        JapaneseEncephalitisJeVax,
        [Description("Anthrax")]
        Anthrax,
        [Description("Smallpox")]
        Smallpox,
        [Description("PCV")]
        PCV,
        [Description("Rotavirus")]
        Rotavirus,
        [Description("Hib")]
        Hib,
        [Description("OPV")]
        OPV,
        [Description("BCG")]
        BCG = 29,
        [Description("TyphoidViCPS")]
        TyphoidViCPS = 40,
        [Description("JapaneseEncephalitisIXIARO")]
        JapaneseEncephalitisIXIARO,
        [Description("PPSV")]
        PPSV,
        [Description("Td")]
        Td,
        [Description("TdapUnspecified")]
        TdapUnspecified,
        [Description("TdapAdacel")]
        TdapAdacel,
        [Description("TdapBoostrix")]
        TdapBoostrix,
        [Description("DTaP")]
        DTaP,
        [Description("DTP")]
        DTP,
        [Description("DT")]
        DT,
        [Description("TIG")]
        TIG,
        [Description("MeningococcalNOS")]
        MeningococcalNOS,
        [Description("JapaneseEncephalitisNOS")]
        JapaneseEncephalitisNOS = 53,
        [Description("DTaPHepBIPV")]
        DTaPHepBIPV,
        [Description("RubellaMumps")]
        RubellaMumps,
        [Description("MeaslesRubella")]
        MeaslesRubella,
        [Description("DTaPIPV")]
        DTaPIPV,
        [Description("MMRV")]
        MMRV,
        [Description("Zoster")]
        Zoster,
        [Description("MeningococcalMPSV")]
        MeningococcalMPSV,
        [Description("Pertussis")]
        Pertussis,
        [Description("HDCV")]
        HDCV,
        [Description("PCEC")]
        PCEC,
        [Description("RIG")]
        RIG,
        [Description("LymeDisease")]
        LymeDisease,
        [Description("MeningococcalSerB")]
        MeningococcalSerB,
        [Description("MenBC")]
        MenBC,
        [Description("MenBFHbp")]
        MenBFHbp,
        [Description("HPVNine")]
        HPVNine,
        [Description("HPVTwo")]
        HPVTwo,
        [Description("HPVNOS")]
        HPVNOS,
        [Description("HEPLISAVB")]
        HEPLISAVB,
        [Description("MenBFHbpTwoDose")]
        MenBFHbpTwoDose,
        [Description("Vaxchora")]
        Vaxchora,
        [Description("CholeraNOS")]
        CholeraNOS,
        [Description("TyphoidNOS")]
        TyphoidNOS,
        [Description("Covid19NOS2Dose")]
        Covid19NOS2Dose,
        [Description("Covid19NOS1Dose")]
        Covid19NOS1Dose,
        [Description("COVID19Moderna")]
        COVID19Moderna,
        [Description("COVID19PfizerBioNTech")]
        COVID19PfizerBioNTech,
        [Description("COVID19AstraZeneca")]
        COVID19AstraZeneca,
        [Description("COVID19JanssenJohnsonJohnson")]
        COVID19JanssenJohnsonJohnson,
        [Description("COVID19Novavax")]
        COVID19Novavax,
        [Description("COVID19Sinopharm")]
        COVID19Sinopharm,
        [Description("COVID19Sinovac")]
        COVID19Sinovac,
        [Description("COVID19Sputnik")]
        COVID19Sputnik,
        [Description("COVID19Covishield")]
        COVID19Covishield,
        [Description("COVID19CanSino")]
        COVID19CanSino,
        [Description("MenQuadfi")]
        MenQuadfi,
        [Description("COVID19SinopharmBIBP")]
        COVID19SinopharmBIBP,
        [Description("COVID19Covaxin")]
        COVID19Covaxin,
        [Description("COVID19PfizerBioNTechBooster")]
        COVID19PfizerBioNTechBooster,
        [Description("COVID19ModernaBooster")]
        COVID19ModernaBooster,
        [Description("COVID19NOSBooster")]
        COVID19NOSBooster,
        [Description("COVID19AstraZenecaBooster")]
        COVID19AstraZenecaBooster,
        [Description("COVID19JanssenJohnsonJBooster")]
        COVID19JanssenJohnsonJBooster,
        [Description("JYNNEOS")]
        JYNNEOS,
        [Description("ACAM2000")]
        ACAM2000,
        [Description("COVID19ModernaBvtBooster")]
        COVID19ModernaBvtBooster,
        [Description("COVID19PfizerBioBvtBooster")]
        COVID19PfizerBioBvtBooster,
        [Description("MeningococcalMenomune")]
        MeningococcalMenomune,
        [Description("MeningococcalMenactra")]
        MeningococcalMenactra,
        [Description("MeningococcalMenveo")]
        MeningococcalMenveo,
        [Description("Abrysvo")]
        Abrysvo,
        [Description("Arexvy")]
        Arexvy,
        [Description("Beyfortus")]
        Beyfortus,
        [Description("COVID19PfizerBioMonovalent")]
        COVID19PfizerBioMonovalent,
        [Description("COVID19ModernaMonovalent")]
        COVID19ModernaMonovalent,
        [Description("COVID19PfizerBio2324Formula")]
        COVID19PfizerBio2324Formula ,
        [Description("COVID19PfizerBio2324COMIRNATY")]
        COVID19PfizerBio2324COMIRNATY,
        [Description("COVID19ModernaSpikevax")]
        COVID19ModernaSpikevax,
        [Description("COVID19NOSMonovalent")]
        COVID19NOSMonovalent,
        [Description("MenACWYMenBFHbpPenbraya")]
        MenACWYMenBFHbpPenbraya,
        [Description("RSVNOS")]
        RSVNOS,
        [Description("MenACWYMenBPenmenvy")]
        MenACWYMenBPenmenvy,
        [Description("ChikungunyaIxchiq")]
        ChikungunyaIxchiq,
        [Description("ChikungunyaVimkunya")]
        ChikungunyaVimkunya,
        [Description("ChikungunyaNOS")]
        ChikungunyaNOS,
    }

    public enum InjuryNoteType
    {
        [Description("Coach")]
        Coach,
        [Description("Strength")]
        Strength,
        [Description("Other")]
        Other
    }

    public enum InterfaceCodeDisplay : int
    {
        [Description("None")]
        None = 0,
        [Description("Lab")]
        Lab = 1,
        [Description("Radiology")]
        Radiology = 2
    }

    public enum InterfaceDirection
    {
        [Description("Inbound")]
        Inbound,
        [Description("Outbound")]
        Outbound
    }

    public enum LITransactionType
    {
        [Description("InitialReceipt")]
        InitialReceipt,
        [Description("ManualAdjustment")]
        ManualAdjustment,
        [Description("Fill")]
        Fill,
        [Description("ReturnToStock")]
        ReturnToStock,
        // The other names callers give units going out.
        Dispensed = Fill,
        ChargeInUnits = Fill
    }

    public enum LabInterfaceStatus :int
    {
        [Description("ToBeRouted")]
        ToBeRouted = 1,
        [Description("ToBeSent")]
        ToBeOrdered = 2,
        [Description("Sent")]
        Sent = 3
    }

    public enum LabRequestStatus
    {
        [Description("Routine")]
        Routine,
        [Description("Future")]
        Future,
        [Description("Stat")]
        Stat,
        [Description("ASAP")]
        ASAP
    }

    public enum LabResultOtherDataType
    {
        [Description("PDF")]
        PDF
    }

    public enum LabelType
    {
        [Description("Medication")]
        Medication,
        [Description("MedicationFill")]
        MedicationFill,
        [Description("Encounter")]
        Encounter,
        [Description("Lab")]
        Lab,
        [Description("Radiology")]
        Radiology,
        [Description("Patient")]
        Patient,
        [Description("Appointment")]
        Appointment
    }

    public enum LevelOfPain
    {
        [Description("One")]
        One,
        [Description("Two")]
        Two,
        [Description("Three")]
        Three,
        [Description("Four")]
        Four,
        [Description("Five")]
        Five,
        [Description("Six")]
        Six,
        [Description("Seven")]
        Seven,
        [Description("Eight")]
        Eight,
        [Description("Nine")]
        Nine,
        [Description("Ten")]
        Ten,
        [Description("Zero")]
        Zero = 999
    }

    public enum LockType
    {
        [Description("locks the patient table")]
        Patient =0,
        [Description("Locks the test_patient table")]
        TestPatient= 1,
        [Description("Locks all the addresses for a single patient")]
        TestPateintAddreses= 2,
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
        [Description("Locks all of the addresses for a Pateint")]
        PatientAddresses = 39,
        [Description("")]
        QueryFolder = 40,
        [Description("")]
        Audit = 41,
        [Description("")]
        DravivelAudit = 42,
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
        [Description("")]
        SlotType = 50,
        [Description("")]
        Appointment = 52,
        [Description("")]
        DivisionAccess =65,
        [Description("") ]
        Schedule = 66,
        [Description("")]
        ScheduleAllocation = 68,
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
        [Description("")]
        MsgPortalRecipient = 126,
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
        [Description("")]
        ReferrealUrgency = 187,
        [Description("")]
        ReferralUrgency = 188,
        [Description("")]
        ReferralOutbound = 189,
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
        [Description("")]
        PatientRestrictedAccess = 403,
        [Description("")]
        CrossDivisionAccess = 404,
        [Description("")]
        ProcedurePatInjury = 405,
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
        [Description("")]
        ReactionSeverity = 524
    }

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

    public enum MedPayloadType
    {
        [Description("NCPDP EDIFACT")]
        NCPDPEdifact = 0,
        [Description("NCPDP v2017071")]
        NCPDP20171 = 1,
    }

    public enum MedicationEntityType
    {
        [Description("Ordered")]
        Ordered = 0,
        [Description("Outside")]
        Outside = 1,

        // The other names the server's callers give the values.
        MedOrder = Ordered,
        OutsideMeds = Outside,
    }

    public enum MedicationFillStatus
    {
        [Description("Filled")]
        Filled = 0,
        [Description("Dispensed")]
        Dispensed = 1,
        [Description("Returned To Stock")]
        ReturnedToStock = 2,
        // The other name callers give a fill put back.
        Voided = ReturnedToStock,
    }

    public enum MedicationStatus
    {
        [Description("Active")]
        Active = 0,
        [Description("Discontinued")]
        Discontinued = 1,
        // The other name callers give an active medication.
        Ordered = Active,
    }

    public enum MedicationType
    {
        [Description("In House Pharmacy")]
        InHouse = 0,
        [Description("Outside Pharmacy")]
        OutsidePharmacy = 1,
        [Description("Local Inventory")]
        LocalInventory = 2,
        // The other names callers give the types.
        InOffice = InHouse,
        INHOUSE = InHouse,
        Local = LocalInventory,
        Inventory = LocalInventory,
        Outside = OutsidePharmacy,
        OUTSIDE = OutsidePharmacy,
        Prescription = OutsidePharmacy,
        Rx = OutsidePharmacy,
        Primary = OutsidePharmacy,
        Controlled = OutsidePharmacy,
    }

    public enum MsgConversationSearchStatus
    {
        [Description("All Except Closed")]
        AllExceptClosed = 0,
        [Description("Pending Closure")]
        PendingClosure = 1,
        [Description("Pending Receipt")]
        PendingReceipt = 2,
        [Description("Pending Response")]
        PendingResponse = 3,
        [Description("Closed")]
        Closed = 4,

        // The other name the server's callers give a value.
        SearchClosedMessage = Closed,
    }

    public enum MsgConversationStatus
    {
        [Description("Pending Receipt")]
        PendingReceipt = 0,
        [Description("Pending Response")]
        PendingResponse = 1,
        [Description("Pending Closure")]
        PendingClosure = 2,
        [Description("Closed")]
        Closed = 3
    }

    public enum MsgConversationType
    {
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
    }

    public enum MsgRecipientType
    {
        [Description("User")]
        User = 0,
        [Description("Patient")]
        Patient = 1,
        [Description("Parental Consent")]
        ParentalConsent = 2
    }

    public enum MsgResponseAction
    {
        [Description("None")]
        None = 0,
        [Description("Verify Receipt")]
        VerifyReciept = 1,
        [Description("Response Required")]
        ResponseRequired = 2
    }

    public enum MsgSenderType
    {
        [Description("Patient")]
        Patient = 0,
        [Description("User")]
        User = 1
    }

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
        Custom = 4,
        // The other name callers give no known medications.
        NoMed = NoKnownMedications,
    }

    public enum OutsidePharmacySource
    {
        [Description("Manual Entry")]
        ManualEntry = 0,
        [Description("Dradara")]
        Dradara = 1,

        // The server's names of the two sources.
        MANUAL = ManualEntry,
        SYSTEM = Dradara
    }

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

    public enum PatientAlertCriticality
    {
        [Description("Informational")]
        Informational = 0,
        [Description("Warning")]
        Warning = 1,
        [Description("Critical")]
        Critical = 2
    }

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

    public enum PlanType
    {
        [Description("Eligibility")]
        Eligibility = 0,
        [Description("Student Health Plan")]
        StudentHealthPlan = 1,
        [Description("Commercial")]
        Commercial = 2,

        // The server's name for a patient's own coverage.
        PatientMedicalCoverage = Commercial,
        MEDICAL = Commercial
    }

    public enum PregnancyStatus
    {
        [Description("Unknown")]
        Unknown = 0,
        [Description("Not Pregnant")]
        NotPregnant = 1,
        [Description("Pregnant")]
        Pregnant = 2
    }

    public enum PrivacyFormSignedState
    {
        [Description("Not Signed")]
        NotSigned = 0,
        [Description("Signed")]
        Signed = 1,
        [Description("Refused to Sign")]
        Refused = 2
    }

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
        OBGYNHistory,

        // The other names the server's callers give the values.
        Problem = Problems,
        Allergy = Allergies,
        Medication = Medications,
        Hospitalization = Hospitalizations,
        Trauma = Traumas,
        Obgyn = OBGYNHistory,
    }

    public enum ProblemSource
    {
        [Description("Reason")]
        Reason,
        [Description("Diagnosis")]
        Diagnosis,
        [Description("Custom")]
        Custom,

        // The other names the server's callers give the values.
        Free_Text = Custom,
    }

    public enum ProblemStatus
    {
        [Description("Active")]
        Active,
        [Description("Chronic")]
        Chronic,
        [Description("Inactive")]
        Inactive,

        // The other names the server's callers give the values.
        Archived = Chronic,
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
        Encounter = 1,
        // The context the report lists put first: a report run from the menu (no screen of the UI publishes to it).
        [Description("Menu")]
        Menu = 2
    }

    public enum RequisitionType
    {
        [Description("Standard")]
        Standard = 0,
        [Description("LabCorp")]
        LabCorp = 1,
        [Description("Quest")]
        Quest = 2,
        [Description("CLP")]
        CLP = 3,
        // The other name callers give LabCorp's requisitions.
        LabCorpIntegrated = LabCorp
    }

    public enum ResultStatusType
    {
        [Description("Lab")]
        Lab = 0,
        [Description("Radiology")]
        Radiology = 1
    }

    public enum SchedulingSource
    {
        [Description("Main Application")]
        MainApplication = 0,
        [Description("Patient Portal")]
        PatientPortal = 1,
        [Description("TorsaNia")]
        TorsaNia = 2,
        // The other names callers give the sources.
        Standard = MainApplication,
        Dravivel = MainApplication,
        OnlineScheduler = PatientPortal,
        Server = TorsaNia
    }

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
    }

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
        Png,
        // The other names callers give the formats.
        ImageFormat_JPEG = Jpeg,
        ImageFormat_PNG = Png,
        ImageFormat_BMP = Bmp,
        ImageFormat_GIF = Gif,
    }

    public enum TSpotResult
    {
        [Description ("Negative")]
        Negative = 0,
        [Description("Positive")]
        Positive = 1,
        [Description("Indeterminate")]
        Indeterminate	= 2,
        [Description("No Result")]
        NoResult	= 3,
        [Description("Borderline")]
        Borderline	= 4
    }

    public enum TaskCriticality
    {
        [Description("Critical")]
        Critical = 0,
        [Description("High")]
        High = 1,
        [Description("Medium")]
        Medium = 2,
        [Description("Low")]
        Low = 3
    }

    public enum TaskFinderSearchType
    {
        [Description("Tasks assigned to me")]
        AssignedToMe = 0,
        [Description("Tasks I assigned")]
        AssignedByMe  = 1,
        [Description("All Tasks")]
        AllTasks  = 2,

        // The other names its callers give the values.
        AssignedTo = AssignedToMe,
        AssignedBy = AssignedByMe,
    }

    public enum TaskSearchStatus
    {
        [Description("All Except Complete")]
        AllExceptComplete = 0,
        [Description("New")]
        New = 1,
        [Description("In Progress")]
        InProgress = 2,
        [Description("Reviewed")]
        Reviewed = 3,
        [Description("Complete")]
        Complete = 4
    }

    public enum TaskStatus
    {
        [Description("New")]
        New = 0,
        [Description("Reviewed")]
        Reviewed = 1,
        [Description("In Progress")]
        InProgress = 2,
        [Description("Complete")]
        Complete = 3,
        // The other names callers give the states.
        Created = New,
        Completed = Complete,
        COMPLETED = Complete
    }

    public enum TaskType
    {
        [Description("Appointment")]
        Appointment = 0,
        [Description("Financial")]
        Financial = 1,
        [Description("General")]
        General = 2,
        [Description("I-Link")]
        ILink = 3,
        [Description("Lab")]
        Lab = 4,
        [Description("Patient")]
        Patient = 5,
        [Description("Medication")]
        Medication = 6,
        [Description("Radiology")]
        Radiology = 7,
        [Description("Outbound Referral ")]
        ReferralOutbound = 8,
        [Description("Secure Message")]
        SecureMessage = 9,
        [Description("Transcription")]
        Transcription = 10,
        [Description("Image Indexing")]
        ImageIndexing = 11,
        [Description("Encounter")]
        Encounter = 12,
        [Description("Procedure")]
        Procedure = 13,
        [Description("Immunization")]
        Immunization = 14,
        [Description("Inbound Referral")]
        ReferralInbound = 15,
        [Description("Medication Refill")]
        MedicationRefill = 16,
        [Description("Medication Renewal")]
        MedicationRenewal = 17,
        [Description("Lab Result")]
        LabResult = 18,
        [Description("Patient Form")]
        PatientForm = 19,
        [Description("Dradara Renewal")]
        DradaraRenewal = 20,
        [Description("Treatment Plan")]
        TreatmentPlan = 21,
        [Description("Private Note")]
        PrivateNote = 22,

        // The types only the server names.
        [Description("Acknowledge Message")]
        AcknowledgeMessage = 23,
        [Description("Address Demographic Updates")]
        AddressDemographicUpdates = 24,
        [Description("Enc Medication Order")]
        EncMedicationOrder = 30,
        [Description("Enc Medication Prescription")]
        EncMedicationPrescription = 31,
        [Description("Group Task")]
        GroupTask = 36,
        [Description("Maintain Payer Information")]
        MaintainPayerInformation = 38,
        [Description("Notifications")]
        Notifications = 39,
        [Description("Patient Alerts")]
        PatientAlerts = 42,
        [Description("Patient Assessment")]
        PatientAssessment = 43,
        [Description("Patient Instruction")]
        PatientInstruction = 51,
        [Description("Prescribe Medication")]
        PrescribeMedication = 60,
        [Description("Review Allergy List")]
        ReviewAllergyList = 61,
        [Description("Review Education")]
        ReviewEducation = 62,
        [Description("Review Lab Result")]
        ReviewLabResult = 63,
        [Description("Review Medication History")]
        ReviewMedicationHistory = 64,
        [Description("Review Patient Summary")]
        ReviewPatientSummary = 65,
        [Description("Review Problems List")]
        ReviewProblemsList = 66,
        [Description("Review Test Result")]
        ReviewTestResult = 67,
        [Description("Review Vitals Record")]
        ReviewVitalsRecord = 68,

        // The other name callers give a renewal task.
        DradaRaRenewal = DradaraRenewal,
        // The server's names of the updates sports medicine follows.
        PATIENT_UPDATE = 23,
        ENCOUNTER_UPDATE = 24,
        SM_UPDATE_PROCEDURE = 25,
        SM_UPDATE_EXPOSURE = 26,
        SM_UPDATE_INJURY = 27,

        // The server's names of the types above: a task about the same record.
        PatientCase = Patient,
        DocumentCreatedEncounter = Encounter,
        EncounterNoteProcessing = Encounter,
        PatientImagingResult = ImageIndexing,
        EncProcedure = Procedure,
        EncLab = Lab,
        EncLabResult = LabResult,
        EncImmunization = Immunization,
        InboundReferral = ReferralInbound,
        OutboundReferral = ReferralOutbound,
        EncMedication = Medication,
        FormIndividualCompletion = PatientForm,
        EncRadiology = Radiology,
        PatientDemographics = Patient,
        PatientProcedures = Procedure,
        PatientLabs = Lab,
        PatientAddNewLabForm = LabResult,
        PatientEncounter = Encounter,
        PatientImage = ImageIndexing,
        PatientImmunizations = Immunization,
        PatientReferralsIncoming = ReferralInbound,
        PatientReferralsOutgoing = ReferralOutbound,
        PatientMedicationsInpatient = MedicationRenewal,
        PatientMedicationsOutpatient = Medication,
        PatientMedicationsOutpatientFill = MedicationRefill,
        PatientForms = PatientForm,
        PatientRadiology = Radiology,
    }

    public enum TemperatureScale
    {
        [Description("F")]
        F = 0,
        [Description("C")]
        C = 1
    }

    public enum TemperatureSite
    {
        [Description ("Axillary")]
        Axillary = 0,
        [Description ("Non-invasive thermometer")]
        NonInvasiveThermometer = 1,
        [Description ("Oral")]
        Oral = 2,
        [Description ("Rectal")]
        Rectal = 3,
        [Description ("Temporal")]
        Temporal = 4,
        [Description ("Tympanic")]
        Tympanic = 5
    }

    public enum TiterResult
    {
        [Description ("Positive")]
        Positive = 0,
        [Description ("Negative")]
        Negative = 1,
        [Description("Drawn")]
        Drawn = 2,
        [Description("Equivocal")]
        Equivocal = 3
    }

    public enum VisualAcuity
    {
        [Description ("20/20")]
        TwentyTwenty = 0,
        [Description ("20/40")]
        TwentyForty = 1,
        [Description("20/10")]
        TwentyTen = 2,
        [Description("20/12")]
        TwentyTwelve = 3,
        [Description("20/15")]
        TwentyFifteen = 4,
        [Description("20/16")]
        TwentySixteen = 5,
        [Description("20/25")]
        TwentyTwentyFive = 6,
        [Description("20/30")]
        TwentyThirty = 7,
        [Description("20/50")]
        TwentyFifty = 8,
        [Description("20/60")]
        TwentySixty = 9,
        [Description("20/70")]
        TwentySeventy = 10,
        [Description("20/80")]
        TwentyEighty = 11,
        [Description("20/100")]
        TwentyOneHundred = 12,
        [Description("20/120")]
        TwentyOneHundredTwenty = 13,
        [Description("20/160")]
        TwentyOneHundredSixty = 14,
        [Description("20/200")]
        TwentyTwoHundred = 15,
        [Description("20/400")]
        TwentyFourHundred = 16,
        [Description("20/13")]
        TwentyThirteen = 17
    }

    public enum WeightUOM
    {
        [Description ("lbs.")]
        lbs = 0,
        [Description ("kg.")]
        kg = 1
    }

    public enum WhiteboardStatus
    {
        [Description ("Ordered")]
        Ordered = 0,
        [Description ("Acknowledged ")]
        Acknowledged = 1,
        [Description("In-Progress")]
        InProgress = 2,
        [Description("Completed")]
        Completed = 3,
    }
}

namespace SelveMex.Common.BLL.Appointment
{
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
        // The other names callers give: one provider is taken off, all providers cancel.
        RemoveFromAppointment = SelectedApptOneProvider,
        CancelAppointment = SelectedApptAllProviders,
        RemoveFromFutureAppointments = AllRemainingApptsOneProvider,
        CancelFutureAppointments = AllRemainingApptsAllProviders,
        DivisionOnly = SelectedApptOneProvider,
        DivisionOnlyRestOfSeries = AllRemainingApptsOneProvider,
    }

    public enum AllowableAppointmentChange
    {
        [Description("Single")]
        Single = 0,
        [Description("Series")]
        Series = 1,
        [Description("Recurrence")]
        Recurrence = 2,
        // The other name callers give a change the rest of the series can take.
        AppointmentChange = Series,
    }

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
}

namespace SelveMex.Common.BLL.FDB
{
    public enum FDBDrugType
    {
        [Description("Name only")]
        DrugName,
        [Description("Name and Form")]
        RoutedDoseFormDrug,
        [Description("Name, Form, and Strength")]
        DispensableDrug,
        [Description("Name, Form, Strength, and Package")]
        PackagedDrug
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    public enum OutsidePharmacySpecialty
    {
        [Description("Mail Order Pharmacy")]
        MailOrder = 0,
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
}

namespace SelveMex.Common.BLL.Medication
{
    public enum MedicationFavoriteOwner
    {
        [Description("Institution")]
        Institution = 0,
        [Description("User")]
        User = 1
    }
}

namespace SelveMex.Common.BLL.Medication.EPCS
{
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
        // The other name callers give an approved challenge.
        Complete = Approved,
    }
}

namespace SelveMex.Common.BLL.Patient.Workplace
{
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
}

namespace SelveMex.Common.BLL.Prefs
{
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
}

namespace SelveMex.Common.BLL.Problem
{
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
        Radiology,
        // The other names callers give the items.
        Med = Medication,
        OutsideMed = OutsideMedication,
        RadReport = Radiology,
        Pharmacy = Medication,
    }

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
        PMP,

        // The other names the server's callers give the values.
        All = Problems,
        Archived = ChronicProblems,
        OrderedMedications = Meds,
        CurrentOutside = CurrentMeds,
        HistoricalOutside = InactiveMeds,
        Trauma = Traumas,
        OBGYN = OBGYNHistory,
        PharmacyInventoryCount = PMP,
    }
}

namespace SelveMex.Common.BLL.Scheduling
{
    public enum SchedulingExceptionLevel
    {
        [Description("Error")]
        Error = 0,
        [Description("Warning")]
        Warning = 1,
        // The other name callers give an error.
        SchedulingError = Error
    }
}

namespace SelveMex.Common.BLL.Patient.Workplace
{
    using System;
    using System.Collections.Generic;

    /// <summary>The order of the items of the patient workplace's navigation, as a preference keeps it.</summary>
    [Serializable]
    public class PatientWPNavigationLayout
    {
        public List<PatientWPItem> PatientWPItems { get; set; } = new List<PatientWPItem>();
    }

    [Serializable]
    public class PatientWPItem
    {
        public PatientWPNavItemId WPNavItemId { get; set; }

        public int Order { get; set; }
    }
}
