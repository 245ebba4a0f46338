// Stand-in for the framework's patient trauma record (PATIENT_TRAUMA).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_TRAUMA", FriendlyName = "Patient Trauma")]
    public partial class PatientTraumaBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_TRAUMA_ID", Label = "Trauma ID")] public int? PatientTraumaId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 1000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "TRAUMA_DATE", MaxLength = 100, Label = "Date")] public string TraumaDate { get; set; }
        [PropertyDescription(FieldName = "PHYSICIAN", MaxLength = 100, Label = "Physician")] public string Physician { get; set; }
        [PropertyDescription(FieldName = "INSTITUTION", MaxLength = 100, Label = "Institution")] public string Institution { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
    }
}
