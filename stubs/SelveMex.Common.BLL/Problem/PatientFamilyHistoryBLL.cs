// Stand-in for the framework's patient family history record (PATIENT_FAMILY_HISTORY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_FAMILY_HISTORY", FriendlyName = "Patient Family History")]
    public partial class PatientFamilyHistoryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_FAMILY_HISTORY_ID", Label = "Patient Family History ID")] public int? PatientFamilyHistoryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "FAMILY_HISTORY_DATE", MaxLength = 100, Label = "Date")] public string FamilyHistoryDate { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "RELATIONS", Label = "Relations")] public string Relations { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
    }
}
