// Stand-in for the framework's patient hospitalization record (PATIENT_HOSPITALIZATION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_HOSPITALIZATION", FriendlyName = "Patient Hospitalization")]
    public partial class PatientHospitalizationBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_HOSPITALIZATION_ID", Label = "Hospitalization ID")] public int? PatientHospitalizationId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "START_DATE", MaxLength = 100, Label = "Start Date")] public string StartDate { get; set; }
        [PropertyDescription(FieldName = "END_DATE", MaxLength = 100, Label = "End Date")] public string EndDate { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 1000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "PHYSICIAN", MaxLength = 100, Label = "Physician")] public string Physician { get; set; }
        [PropertyDescription(FieldName = "INSTITUTION", MaxLength = 100, Label = "Institution")] public string Institution { get; set; }
        [PropertyDescription(FieldName = "ADDRESS", MaxLength = 2000, Label = "Insitution Address")] public string Address { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
    }
}
