// Stand-in for the framework's lab result detail record (LAB_RESULT_DETAIL).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "LAB_RESULT_DETAIL", FriendlyName = "Lab Result Detail")]
    public class LabResultDetailBLL : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_RESULT_DETAIL_ID", Label = "Lab Result Detail ID")] public int? LabResultDetailId { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTES", Label = "Notes")] public string HasNotes { get; set; }
        [PropertyDescription(FieldName = "LAB_RESULT_ID", Required = true, Label = "Lab Result ID")] public int? LabResultId { get; set; }
        [PropertyDescription(FieldName = "VALUE_TYPE", MaxLength = 2, Label = "Value Type")] public string ValueType { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_SUB_ID", MaxLength = 20, Label = "Observation Sub ID")] public string ObservationSubId { get; set; }
        [PropertyDescription(FieldName = "NAME", MaxLength = 2000, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_VALUE", MaxLength = 72, Label = "Result")] public string ObservationValue { get; set; }
        [PropertyDescription(FieldName = "UNITS", MaxLength = 15, Label = "Units")] public string Units { get; set; }
        [PropertyDescription(FieldName = "REFERENCES_RANGE", MaxLength = 24, Label = "References Range")] public string ReferencesRange { get; set; }
        [PropertyDescription(FieldName = "ABNORMAL_FLAG", MaxLength = 5, Label = "Abnormal Flag")] public string AbnormalFlag { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_RESULT_STATUS", MaxLength = 20, Label = "Detail Result Status")] public string ObservationResultStatus { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_DATE", Label = "Observation Date")] public DateTime? ObservationDate { get; set; }
        [PropertyDescription(FieldName = "RESPONSIBLE_OBSERVER", MaxLength = 80, Label = "Observer")] public string ResponsibleObserver { get; set; }
        [PropertyDescription(FieldName = "OBSERVATION_METHOD", MaxLength = 60, Label = "Observation Method")] public string ObservationMethod { get; set; }
        [PropertyDescription(FieldName = "DATE_OF_LAST_CHNG_RNGE_UNITS", Label = "Date of Last Change Ref Range or Units")] public DateTime? DateOfLastChngRngeUnits { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Detail Note")] public string Note { get; set; }
    }
}
