// Stand-in for the framework's patient injury event record (PATIENT_INJURY_EVENT).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_INJURY_EVENT", FriendlyName = "Patient Injury Event")]
    public class PatientInjuryEventBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_INJURY_EVENT_ID", Label = "Patient Injury Event ID")] public int? PatientInjuryEventId { get; set; }
        [PropertyDescription(FieldName = "SPORT", Label = "Sport")] public string Sport { get; set; }
        [PropertyDescription(FieldName = "MECHANISM", Label = "Basic Mechanism")] public string Mechanism { get; set; }
        [PropertyDescription(FieldName = "ONSET", Label = "Onset")] public string Onset { get; set; }
        [PropertyDescription(FieldName = "LEVEL", Label = "Level")] public string Level { get; set; }
        [PropertyDescription(FieldName = "ACTIVITY", Label = "Activity")] public string Activity { get; set; }
        [PropertyDescription(FieldName = "PROTECTION", Label = "Protection")] public string Protection { get; set; }
        [PropertyDescription(FieldName = "POSITION", Label = "Position")] public string Position { get; set; }
        [PropertyDescription(FieldName = "SEASON", Label = "Season")] public string Season { get; set; }
        [PropertyDescription(FieldName = "LOCATION", Label = "Location")] public string Location { get; set; }
        [PropertyDescription(FieldName = "ENVIRONMENT", Label = "Environment")] public string Environment { get; set; }
        [PropertyDescription(FieldName = "SURFACE", Label = "Surface")] public string Surface { get; set; }
        [PropertyDescription(FieldName = "OUTCOME", Label = "Outcome")] public DranelixInjuryOutcomeCode? Outcome { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "SPORT_ID", Required = true, Label = "Sport")] public int? SportId { get; set; }
        [PropertyDescription(FieldName = "EXPOSURE_ID", Label = "Exposure")] public int? ExposureId { get; set; }
        [PropertyDescription(FieldName = "INJURY_DATE", Required = true, Label = "Injury Date")] public DateTime? InjuryDate { get; set; }
        [PropertyDescription(FieldName = "INJURY_TIME", Label = "Injury Time")] public DateTime? InjuryTime { get; set; }
        [PropertyDescription(FieldName = "MECHANISM_ID", Label = "Mechanism")] public int? MechanismId { get; set; }
        [PropertyDescription(FieldName = "MECHANISM_SPECIFIC", Label = "Specific Mechanism")] public DranelixInjuryMechSpecificCode? MechanismSpecific { get; set; }
        [PropertyDescription(FieldName = "SPORT_ACTIVITY_ID", Label = "Sport Activity")] public int? SportActivityId { get; set; }
        [PropertyDescription(FieldName = "EVENT_SEGMENT", Label = "Event Segment")] public DranelixInjurySegEventCode? EventSegment { get; set; }
        [PropertyDescription(FieldName = "SPORT_LOCATION_ID", Label = "Sport Location")] public int? SportLocationId { get; set; }
        [PropertyDescription(FieldName = "SPORT_POSITION_ID", Label = "Sport Position")] public int? SportPositionId { get; set; }
        [PropertyDescription(FieldName = "INJURY_ASSESSMENT", Label = "Injury Assessment")] public DranelixInjuryAssessCode? InjuryAssessment { get; set; }
        [PropertyDescription(FieldName = "EMERGENCY_TRANSPORT", Label = "Emergency Transport")] public DranelixInjuryYesNoCode? EmergencyTransport { get; set; }
        [PropertyDescription(FieldName = "RETURN_DATE", Label = "Return Date")] public DateTime? ReturnDate { get; set; }
        [PropertyDescription(FieldName = "ENVIRONMENT_ID", Label = "Environment")] public int? EnvironmentId { get; set; }
        [PropertyDescription(FieldName = "SPORT_LEVEL_ID", Label = "Sport Level")] public int? SportLevelId { get; set; }
        [PropertyDescription(FieldName = "PROTECTION_ID", Label = "Protection")] public int? ProtectionId { get; set; }
        [PropertyDescription(FieldName = "INJURY_ONSET_ID", Label = "Injury Onset")] public int? InjuryOnsetId { get; set; }
        [PropertyDescription(FieldName = "SPORT_SEASON_ID", Label = "Sport Season")] public int? SportSeasonId { get; set; }
        [PropertyDescription(FieldName = "SPORT_SURFACE_ID", Label = "Sport Surface")] public int? SportSurfaceId { get; set; }
        [PropertyDescription(FieldName = "INJURY_ACTION_ID", Label = "Injury Action")] public int? InjuryActionId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "TRAINER_ID", Label = "Athletic Trainer")] public int? TrainerId { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_ID", Label = "Ordering Provider")] public int? OrderingProviderId { get; set; }
    }
}
