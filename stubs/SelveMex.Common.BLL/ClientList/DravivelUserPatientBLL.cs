// Stand-in for the framework's dravivel user patient record (DRAVIVEL_USER_PATIENT).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.ClientList
{
    [ClassDescription(TableName = "DRAVIVEL_USER_PATIENT", FriendlyName = "Dravivel User Patient")]
    public class DravivelUserPatientBLL : EntityBase
    {
        [PropertyDescription(FieldName = "DRAVIVEL_USER_PATIENT_ID", Label = "Dravivel User Patient ID")] public int? DravivelUserPatientId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Required = true, Label = "Dravivel User ID")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "CLIENT_STATUS_ID", Label = "Client Status ID")] public int? ClientStatusId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
    }
}
