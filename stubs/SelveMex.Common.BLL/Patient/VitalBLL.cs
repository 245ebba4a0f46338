// Stand-in for the framework's vital record (VITAL).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "VITAL", FriendlyName = "Vital")]
    public class VitalBLL : EntityBase
    {
        [PropertyDescription(FieldName = "VITAL_ID", Label = "Vital ID")] public int? VitalId { get; set; }
        [PropertyDescription(FieldName = "TEMPERATURE_WITH_SCALE", Label = "Temperature with Scale")] public string TemperatureWithScale { get; set; }
        [PropertyDescription(FieldName = "HEIGHT_WITH_UNITS", Label = "Height with Units")] public string HeightWithUnits { get; set; }
        [PropertyDescription(FieldName = "WEIGHT_WITH_UNITS", Label = "Weight with Units")] public string WeightWithUnits { get; set; }
        [PropertyDescription(FieldName = "HEIGHT", Label = "Height")] public decimal? Height { get; set; }
        [PropertyDescription(FieldName = "WEIGHT", Label = "Weight")] public decimal? Weight { get; set; }
        [PropertyDescription(FieldName = "UNITS_HEIGHT", Label = "-")] public DistanceUOM? UnitsHeight { get; set; }
        [PropertyDescription(FieldName = "UNITS_WEIGHT", Label = "-")] public WeightUOM? UnitsWeight { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTE", Label = "Note")] public string HasNote { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "TIME_VITAL_ACQUIRED", Required = true, Label = "Date Taken")] public DateTime? TimeVitalAcquired { get; set; }
        [PropertyDescription(FieldName = "BMI", Label = "BMI")] public decimal? Bmi { get; set; }
        [PropertyDescription(FieldName = "SYSTOLIC", Label = "Systolic")] public int? Systolic { get; set; }
        [PropertyDescription(FieldName = "DIASTOLIC", Label = "Diastolic")] public int? Diastolic { get; set; }
        [PropertyDescription(FieldName = "POSTURAL", Label = "Postural")] public BPPostural? Postural { get; set; }
        [PropertyDescription(FieldName = "LOCATION", Label = "Location")] public BPLocation? Location { get; set; }
        [PropertyDescription(FieldName = "TEMPERATURE", Label = "Temperature")] public decimal? Temperature { get; set; }
        [PropertyDescription(FieldName = "RESPIRATION", Label = "Respiration")] public int? Respiration { get; set; }
        [PropertyDescription(FieldName = "OXIMETRY", Label = "Oximetry")] public decimal? Oximetry { get; set; }
        [PropertyDescription(FieldName = "PEAK_FLOW", Label = "Peak Flow")] public decimal? PeakFlow { get; set; }
        [PropertyDescription(FieldName = "LMP", Label = "LMP")] public DateTime? Lmp { get; set; }
        [PropertyDescription(FieldName = "PAIN_LEVEL", Label = "Pain Level")] public LevelOfPain? PainLevel { get; set; }
        [PropertyDescription(FieldName = "VISUAL_LEFT_CORRECTED", Label = "Left Eye Corrected")] public VisualAcuity? VisualLeftCorrected { get; set; }
        [PropertyDescription(FieldName = "VISUAL_RIGHT_CORRECTED", Label = "Right Eye Corrected")] public VisualAcuity? VisualRightCorrected { get; set; }
        [PropertyDescription(FieldName = "VISUAL_LEFT_UNCORRECTED", Label = "Left Eye Uncorrected")] public VisualAcuity? VisualLeftUncorrected { get; set; }
        [PropertyDescription(FieldName = "VISUAL_RIGHT_UNCORRECTED", Label = "Right Eye Uncorrected")] public VisualAcuity? VisualRightUncorrected { get; set; }
        [PropertyDescription(FieldName = "VISUAL_BOTH_CORRECTED", Label = "Both Eyes Corrected")] public VisualAcuity? VisualBothCorrected { get; set; }
        [PropertyDescription(FieldName = "VISUAL_BOTH_UNCORRECTED", Label = "Both Eyes Uncorrected")] public VisualAcuity? VisualBothUncorrected { get; set; }
        [PropertyDescription(FieldName = "CUFF_MEASURE", Label = "Size of Cuff")] public CuffSize? CuffMeasure { get; set; }
        [PropertyDescription(FieldName = "TEMP_SCALE", Label = "-")] public TemperatureScale? TempScale { get; set; }
        [PropertyDescription(FieldName = "TEMP_SITE", Label = "Temp Site")] public TemperatureSite? TempSite { get; set; }
        [PropertyDescription(FieldName = "ORTH_SUPINE_SYSTOLIC", Label = "Orthostatic Supine Systolic")] public int? OrthSupineSystolic { get; set; }
        [PropertyDescription(FieldName = "ORTH_SUPINE_DIASTOLIC", Label = "Orthostatic Supine Diastolic")] public int? OrthSupineDiastolic { get; set; }
        [PropertyDescription(FieldName = "ORTH_SUPINE_PULSE", Label = "Orthostatic Supine Pulse")] public int? OrthSupinePulse { get; set; }
        [PropertyDescription(FieldName = "ORTH_SITTING_SYSTOLIC", Label = "Orthostatic Sitting Systolic")] public int? OrthSittingSystolic { get; set; }
        [PropertyDescription(FieldName = "ORTH_SITTING_DIASTOLIC", Label = "Orthostatic Sitting Diastolic")] public int? OrthSittingDiastolic { get; set; }
        [PropertyDescription(FieldName = "ORTH_SITTING_PULSE", Label = "Orthostatic Sitting Pulse")] public int? OrthSittingPulse { get; set; }
        [PropertyDescription(FieldName = "ORTH_STANDING_SYSTOLIC", Label = "Orthostatic Standing Systolic")] public int? OrthStandingSystolic { get; set; }
        [PropertyDescription(FieldName = "ORTH_STANDING_DIASTOLIC", Label = "Orthostatic Standing Diastolic")] public int? OrthStandingDiastolic { get; set; }
        [PropertyDescription(FieldName = "ORTH_STANDING_PULSE", Label = "Orthostatic Standing Pulse")] public int? OrthStandingPulse { get; set; }
        [PropertyDescription(FieldName = "PULSE", Label = "Pulse")] public int? Pulse { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "CHECK_BOX1", Label = "Check Box 1")] public bool? CheckBox1 { get; set; }
        [PropertyDescription(FieldName = "CHECK_BOX2", Label = "Check Box 2")] public bool? CheckBox2 { get; set; }
        [PropertyDescription(FieldName = "CHECK_BOX3", Label = "Check Box 3")] public bool? CheckBox3 { get; set; }
        [PropertyDescription(FieldName = "TEXT1", MaxLength = 50, Label = "Text 1")] public string Text1 { get; set; }
        [PropertyDescription(FieldName = "TEXT2", MaxLength = 50, Label = "Text 2")] public string Text2 { get; set; }
        [PropertyDescription(FieldName = "TEXT3", MaxLength = 50, Label = "Text 3")] public string Text3 { get; set; }
        [PropertyDescription(FieldName = "DECIMAL1", Label = "Decimal 1")] public decimal? Decimal1 { get; set; }
        [PropertyDescription(FieldName = "DECIMAL2", Label = "Decimal 2")] public decimal? Decimal2 { get; set; }
        [PropertyDescription(FieldName = "DECIMAL3", Label = "Decimal 3")] public decimal? Decimal3 { get; set; }
        [PropertyDescription(FieldName = "INTEGER1", Label = "Integer 1")] public int? Integer1 { get; set; }
        [PropertyDescription(FieldName = "INTEGER2", Label = "Integer 2")] public int? Integer2 { get; set; }
        [PropertyDescription(FieldName = "INTEGER3", Label = "Integer 3")] public int? Integer3 { get; set; }
        [PropertyDescription(FieldName = "DATE1", Label = "Date 1")] public DateTime? Date1 { get; set; }
        [PropertyDescription(FieldName = "DATE2", Label = "Date 2")] public DateTime? Date2 { get; set; }
        [PropertyDescription(FieldName = "DATE3", Label = "Date 3")] public DateTime? Date3 { get; set; }
    }
}
