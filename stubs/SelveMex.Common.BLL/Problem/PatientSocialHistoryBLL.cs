// Stand-in for the framework's patient social history record (PATIENT_SOCIAL_HISTORY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Problem
{
    [ClassDescription(TableName = "PATIENT_SOCIAL_HISTORY", FriendlyName = "Patient Social History")]
    public partial class PatientSocialHistoryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_SOCIAL_HISTORY_ID", Label = "Social History ID")] public int? PatientSocialHistoryId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "START_DATE", MaxLength = 100, Label = "Start Date")] public string StartDate { get; set; }
        [PropertyDescription(FieldName = "END_DATE", MaxLength = 100, Label = "End Date")] public string EndDate { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 100, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
    }
}
