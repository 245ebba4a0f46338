// Stand-in for the framework's patient injury record (PATIENT_INJURY).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_INJURY", FriendlyName = "Patient Injury")]
    public class PatientInjuryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_INJURY_ID", Label = "Patient Injury Id")] public int? PatientInjuryId { get; set; }
        [PropertyDescription(FieldName = "BODY_AREA", Label = "Body Area")] public string BodyArea { get; set; }
        [PropertyDescription(FieldName = "BODY_PART", Label = "Body Part")] public string BodyPart { get; set; }
        [PropertyDescription(FieldName = "INJURY", Label = "Injury")] public string Injury { get; set; }
        [PropertyDescription(FieldName = "SITE", Label = "Site")] public string Site { get; set; }
        [PropertyDescription(FieldName = "SEVERITY", Label = "Severity")] public string Severity { get; set; }
        [PropertyDescription(FieldName = "SIDE", Label = "Side")] public string Side { get; set; }
        [PropertyDescription(FieldName = "SPORT_ID", Label = "Sport Id")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "SPORT", Label = "Sport")] public string Sport { get; set; }
        [PropertyDescription(FieldName = "INJURY_ACTION_ID", Label = "Injury Action Id")] public int? InjuryActionId { get; set; }
        [PropertyDescription(FieldName = "ACTION", Label = "Action")] public string Action { get; set; }
        [PropertyDescription(FieldName = "MECHANISM_ID", Label = "Mechanism Id")] public int? MechanismId { get; set; }
        [PropertyDescription(FieldName = "MECHANISM", Label = "Mechanism")] public string Mechanism { get; set; }
        [PropertyDescription(FieldName = "SPECIFIC_MECHANISM", Label = "Specific Mechanism")] public string SpecificMechanism { get; set; }
        [PropertyDescription(FieldName = "INJURY_ONSET_ID", Label = "Injury Onset Id")] public int? InjuryOnsetId { get; set; }
        [PropertyDescription(FieldName = "ONSET", Label = "Onset")] public string Onset { get; set; }
        [PropertyDescription(FieldName = "SPORT_LEVEL_ID", Label = "Sport Level Id")] public int? SportLevelId { get; set; }
        [PropertyDescription(FieldName = "LEVEL", Label = "Level")] public string Level { get; set; }
        [PropertyDescription(FieldName = "SPORT_ACTIVITY_ID", Label = "Sport Activity Id")] public int? SportActivityId { get; set; }
        [PropertyDescription(FieldName = "ACTIVITY", Label = "Activity")] public string Activity { get; set; }
        [PropertyDescription(FieldName = "PROTECTION_ID", Label = "Protection Id")] public int? ProtectionId { get; set; }
        [PropertyDescription(FieldName = "PROTECTION", Label = "Protection")] public string Protection { get; set; }
        [PropertyDescription(FieldName = "SPORT_POSITION_ID", Label = "Sport Position Id")] public int? SportPositionId { get; set; }
        [PropertyDescription(FieldName = "POSITION", Label = "Position")] public string Position { get; set; }
        [PropertyDescription(FieldName = "SPORT_SEASON_ID", Label = "Sport Season Id")] public int? SportSeasonId { get; set; }
        [PropertyDescription(FieldName = "SEASON", Label = "Season")] public string Season { get; set; }
        [PropertyDescription(FieldName = "SPORT_LOCATION_ID", Label = "Sport Location Id")] public int? SportLocationId { get; set; }
        [PropertyDescription(FieldName = "LOCATION", Label = "Location")] public string Location { get; set; }
        [PropertyDescription(FieldName = "ENVIRONMENT_ID", Label = "Environment Id")] public int? EnvironmentId { get; set; }
        [PropertyDescription(FieldName = "ENVIRONMENT", Label = "Environment")] public string Environment { get; set; }
        [PropertyDescription(FieldName = "SPORT_SURFACE_ID", Label = "SportSurfaceId")] public int? SportSurfaceId { get; set; }
        [PropertyDescription(FieldName = "SURFACE", Label = "Surface")] public string Surface { get; set; }
        [PropertyDescription(FieldName = "INJURY_DATE", Label = "Injury Date")] public DateTime? InjuryDate { get; set; }
        [PropertyDescription(FieldName = "INJURY_TIME", Label = "Injury Time")] public DateTime? InjuryTime { get; set; }
        [PropertyDescription(FieldName = "RETURN_DATE", Label = "Return Date")] public DateTime? ReturnDate { get; set; }
        [PropertyDescription(FieldName = "TRAINER_ID", Label = "Trainer Id")] public int? TrainerId { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_ID", Label = "Ordering Provider Id")] public int? OrderingProviderId { get; set; }
        [PropertyDescription(FieldName = "EXPOSURE", Label = "Exposure")] public string Exposure { get; set; }
        [PropertyDescription(FieldName = "EVENT_SEGMENT", Label = "Event Segment")] public string EventSegment { get; set; }
        [PropertyDescription(FieldName = "INJURY_ASSESSMENT", Label = "Injury Assessment")] public string InjuryAssessment { get; set; }
        [PropertyDescription(FieldName = "OUTCOME", Label = "Outcome")] public string Outcome { get; set; }
        [PropertyDescription(FieldName = "EMERGENCY_TRANSPORT", Label = "Emergency Transport")] public string EmergencyTransport { get; set; }
        [PropertyDescription(FieldName = "INJURY_EVENT_NOTE", Label = "Injury Event Note")] public string InjuryEventNote { get; set; }
        [PropertyDescription(FieldName = "INJURY_ID", Label = "Injury")] public int? InjuryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INJURY_EVENT_ID", Required = true, Label = "Patient Injury Event ID")] public int? PatientInjuryEventId { get; set; }
        [PropertyDescription(FieldName = "BODY_AREA_ID", Required = true, Label = "Body Area")] public int? BodyAreaId { get; set; }
        [PropertyDescription(FieldName = "BODY_PART_ID", Required = true, Label = "Body Part")] public int? BodyPartId { get; set; }
        [PropertyDescription(FieldName = "INJURY_SIDE_ID", Label = "Injury Side")] public int? InjurySideId { get; set; }
        [PropertyDescription(FieldName = "INJURY_SITE_ID", Label = "Injury Site")] public int? InjurySiteId { get; set; }
        [PropertyDescription(FieldName = "INJURY_SEVERITY_ID", Label = "Injury Severity")] public int? InjurySeverityId { get; set; }
        [PropertyDescription(FieldName = "CLOSED_DATE", Label = "Closed Date")] public DateTime? ClosedDate { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "SURGERY", Label = "Surgery")] public DranelixInjuryYesNoCode? Surgery { get; set; }
        [PropertyDescription(FieldName = "NEW_INJURY", Label = "New Injury")] public DranelixInjuryNewCode? NewInjury { get; set; }
        [PropertyDescription(FieldName = "CHRONIC_INJURY", Label = "Chronic Injury")] public DranelixInjuryYesNoCode? ChronicInjury { get; set; }
        [PropertyDescription(FieldName = "CONCUSSION", Label = "Concussion")] public DranelixInjuryYesNoCode? Concussion { get; set; }
        [PropertyDescription(FieldName = "C_HEADACHE", Label = "Headache")] public DranelixInjuryYesNoCode? CHeadache { get; set; }
        [PropertyDescription(FieldName = "C_NAUSEA", Label = "Nausea")] public DranelixInjuryYesNoCode? CNausea { get; set; }
        [PropertyDescription(FieldName = "C_DIZZINESS", Label = "Dizziness")] public DranelixInjuryYesNoCode? CDizziness { get; set; }
        [PropertyDescription(FieldName = "C_IRRITABLE", Label = "Irritable")] public DranelixInjuryYesNoCode? CIrritable { get; set; }
        [PropertyDescription(FieldName = "C_CONCENTRATION", Label = "Concentration")] public DranelixInjuryYesNoCode? CConcentration { get; set; }
        [PropertyDescription(FieldName = "C_DROWSY", Label = "Drowsy")] public DranelixInjuryYesNoCode? CDrowsy { get; set; }
        [PropertyDescription(FieldName = "C_SENSITIVE_LIGHT", Label = "Sensitive Light")] public DranelixInjuryYesNoCode? CSensitiveLight { get; set; }
        [PropertyDescription(FieldName = "C_SENSITIVE_NOISE", Label = "Sensitive Noise")] public DranelixInjuryYesNoCode? CSensitiveNoise { get; set; }
        [PropertyDescription(FieldName = "C_BALANCE", Label = "Balance")] public DranelixInjuryYesNoCode? CBalance { get; set; }
        [PropertyDescription(FieldName = "C_SADNESS", Label = "Sadness")] public DranelixInjuryYesNoCode? CSadness { get; set; }
        [PropertyDescription(FieldName = "C_NERVOUS", Label = "Nervous")] public DranelixInjuryYesNoCode? CNervous { get; set; }
        [PropertyDescription(FieldName = "C_MOVE_SLOW", Label = "Move Slow")] public DranelixInjuryYesNoCode? CMoveSlow { get; set; }
        [PropertyDescription(FieldName = "C_FEEL_SLOW", Label = "Feel Slow")] public DranelixInjuryYesNoCode? CFeelSlow { get; set; }
        [PropertyDescription(FieldName = "C_THINK_CLEAR", Label = "Think Clear")] public DranelixInjuryYesNoCode? CThinkClear { get; set; }
        [PropertyDescription(FieldName = "C_FATIGUE", Label = "Fatigue")] public DranelixInjuryYesNoCode? CFatigue { get; set; }
        [PropertyDescription(FieldName = "C_REMEMBER", Label = "Remember")] public DranelixInjuryYesNoCode? CRemember { get; set; }
        [PropertyDescription(FieldName = "C_VISUAL", Label = "Visual")] public DranelixInjuryYesNoCode? CVisual { get; set; }
        [PropertyDescription(FieldName = "C_VOMIT", Label = "Vomit")] public DranelixInjuryYesNoCode? CVomit { get; set; }
        [PropertyDescription(FieldName = "C_INSOMNIA", Label = "Insomnia")] public DranelixInjuryYesNoCode? CInsomnia { get; set; }
        [PropertyDescription(FieldName = "C_SLEEP_MORE", Label = "Sleep More")] public DranelixInjuryYesNoCode? CSleepMore { get; set; }
        [PropertyDescription(FieldName = "C_SLEEP_LESS", Label = "Sleep Less")] public DranelixInjuryYesNoCode? CSleepLess { get; set; }
        [PropertyDescription(FieldName = "C_NUMB", Label = "Numb")] public DranelixInjuryYesNoCode? CNumb { get; set; }
        [PropertyDescription(FieldName = "C_CLUMSY", Label = "Clumsy")] public DranelixInjuryYesNoCode? CClumsy { get; set; }
        [PropertyDescription(FieldName = "C_ANSWER_SLOW", Label = "Answer Slow")] public DranelixInjuryYesNoCode? CAnswerSlow { get; set; }
        [PropertyDescription(FieldName = "C_HYPEREXCITE", Label = "Hyperexcite")] public DranelixInjuryYesNoCode? CHyperexcite { get; set; }
        [PropertyDescription(FieldName = "C_DAZED", Label = "Dazed")] public DranelixInjuryYesNoCode? CDazed { get; set; }
        [PropertyDescription(FieldName = "C_CONFUSED", Label = "Confused")] public DranelixInjuryYesNoCode? CConfused { get; set; }
        [PropertyDescription(FieldName = "C_TINNITUS", Label = "Tinnitus")] public DranelixInjuryYesNoCode? CTinnitus { get; set; }
        [PropertyDescription(FieldName = "C_NECK", Label = "Neck")] public DranelixInjuryYesNoCode? CNeck { get; set; }
        [PropertyDescription(FieldName = "C_PRESSURE", Label = "Pressure")] public DranelixInjuryYesNoCode? CPressure { get; set; }
        [PropertyDescription(FieldName = "C_DISORIENTED", Label = "Disoriented")] public DranelixInjuryYesNoCode? CDisoriented { get; set; }
        [PropertyDescription(FieldName = "C_UNCONSCIOUS", Label = "Unconscious")] public DranelixInjuryYesNoCode? CUnconscious { get; set; }
        [PropertyDescription(FieldName = "C_AMNESIA_PT", Label = "Amnesia PT")] public DranelixInjuryYesNoCode? CAmnesiaPt { get; set; }
        [PropertyDescription(FieldName = "C_AMNESIA_RETRO", Label = "Amnesia Retro")] public DranelixInjuryYesNoCode? CAmnesiaRetro { get; set; }
        [PropertyDescription(FieldName = "C_NONE_APPLY", Label = "None Apply")] public DranelixConcussionNoneApply? CNoneApply { get; set; }
        [PropertyDescription(FieldName = "C_TIME", Label = "Time")] public DranelixConcussionTime? CTime { get; set; }
        [PropertyDescription(FieldName = "C_FEEL_OFF", Label = "Feel Off")] public DranelixInjuryYesNoCode? CFeelOff { get; set; }
        [PropertyDescription(FieldName = "C_NAUSEA_VOMIT", Label = "Nausea or Vomiting")] public DranelixInjuryYesNoCode? CNauseaVomit { get; set; }
        [PropertyDescription(FieldName = "C_MOUTHGUARD_PRESENT", Label = "Mouthguard Present")] public DranelixInjuryYesNoCode? CMouthguardPresent { get; set; }
        [PropertyDescription(FieldName = "C_ADDL_HEADGEAR_PRESENT", Label = "Addional Headgear Present")] public DranelixInjuryYesNoCode? CAddlHeadgearPresent { get; set; }
    }
}
