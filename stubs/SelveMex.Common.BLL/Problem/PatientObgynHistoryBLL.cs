// Stand-in for the framework's patient obgyn history record (PATIENT_OBGYN_HISTORY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_OBGYN_HISTORY", FriendlyName = "Patient Obgyn History")]
    public partial class PatientObgynHistoryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_OBGYN_HISTORY_ID", Label = "Patient OB-GYN History ID")] public int? PatientObgynHistoryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "OBGYN_DATE", MaxLength = 100, Label = "Date")] public string ObgynDate { get; set; }
        [PropertyDescription(FieldName = "PHYSICIAN", MaxLength = 100, Label = "Physician")] public string Physician { get; set; }
        [PropertyDescription(FieldName = "INSTITUTION", MaxLength = 100, Label = "Institution")] public string Institution { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
    }
}
