// Stand-in for the framework's vital range record (VITAL_RANGE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "VITAL_RANGE", FriendlyName = "Vital Range")]
    public class VitalRangeBLL : EntityBase
    {
        [PropertyDescription(FieldName = "VITAL_RANGE_ID", Label = "Vital Range ID")] public int? VitalRangeId { get; set; }
        [PropertyDescription(FieldName = "WEIGHT_MIN_US", Label = "Weight Min Us")] public int? WeightMinUs { get; set; }
        [PropertyDescription(FieldName = "WEIGHT_MIN_METRIC", Label = "Weight Min Metric")] public int? WeightMinMetric { get; set; }
        [PropertyDescription(FieldName = "WEIGHT_MAX_US", Label = "Weight Max US")] public int? WeightMaxUs { get; set; }
        [PropertyDescription(FieldName = "WEIGHT_MAX_METRIC", Label = "Weight Max Metric")] public int? WeightMaxMetric { get; set; }
        [PropertyDescription(FieldName = "TEMP_MIN_US", Label = "Temperature Min US")] public decimal? TempMinUs { get; set; }
        [PropertyDescription(FieldName = "TEMP_MIN_METRIC", Label = "Temperature Min Metric")] public decimal? TempMinMetric { get; set; }
        [PropertyDescription(FieldName = "TEMP_MAX_US", Label = "Temperature Max US")] public decimal? TempMaxUs { get; set; }
        [PropertyDescription(FieldName = "TEMP_MAX_METRIC", Label = "Temperature Max Metric")] public decimal? TempMaxMetric { get; set; }
        [PropertyDescription(FieldName = "PULSE_MIN", Label = "Pulse Min")] public int? PulseMin { get; set; }
        [PropertyDescription(FieldName = "PULSE_MAX", Label = "Pulse Max")] public int? PulseMax { get; set; }
        [PropertyDescription(FieldName = "SYSTOLIC_MIN", Label = "Systolic Min")] public int? SystolicMin { get; set; }
        [PropertyDescription(FieldName = "SYSTOLIC_MAX", Label = "Systolic Max")] public int? SystolicMax { get; set; }
        [PropertyDescription(FieldName = "DIASTOLIC_MIN", Label = "Diastolic Min")] public int? DiastolicMin { get; set; }
        [PropertyDescription(FieldName = "DIASTOLIC_MAX", Label = "Diastolic Max")] public int? DiastolicMax { get; set; }
        [PropertyDescription(FieldName = "BMI_MIN", Label = "BMI Min")] public decimal? BmiMin { get; set; }
        [PropertyDescription(FieldName = "BMI_MAX", Label = "BMI Max")] public decimal? BmiMax { get; set; }
        [PropertyDescription(FieldName = "RESPIRATION_MIN", Label = "Respiration Min")] public int? RespirationMin { get; set; }
        [PropertyDescription(FieldName = "RESPIRATION_MAX", Label = "Respiration Max")] public int? RespirationMax { get; set; }
        [PropertyDescription(FieldName = "OXIMETRY_MIN", Label = "Oximetry Min")] public decimal? OximetryMin { get; set; }
        [PropertyDescription(FieldName = "OXIMETRY_MAX", Label = "Oximetry Max")] public decimal? OximetryMax { get; set; }
        [PropertyDescription(FieldName = "PEAKFLOW_MIN", Label = "Peakflow Min")] public decimal? PeakflowMin { get; set; }
        [PropertyDescription(FieldName = "PEAKFLOW_MAX", Label = "Peakflow Max")] public decimal? PeakflowMax { get; set; }
        [PropertyDescription(FieldName = "LMP_MAX", Label = "LMP Max")] public int? LmpMax { get; set; }
    }
}
