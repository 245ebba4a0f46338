// Stand-in for the framework's encounter patient health record (ENCOUNTER_PATIENT_HEALTH).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER_PATIENT_HEALTH", FriendlyName = "Encounter Patient Health")]
    public partial class EncounterPatientHealthBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_PATIENT_HEALTH_ID", Label = "Encounter Patient Health ID")] public int? EncounterPatientHealthId { get; set; }
        [PropertyDescription(FieldName = "CREATE_DATE_WITH_TIME", Label = "Create Date")] public DateTime? CreateDateWithTime { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient ID")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "HEALTH_RESOURCE_ID", Required = true, Label = "Health Resource ID")] public int? HealthResourceId { get; set; }
        [PropertyDescription(FieldName = "WHO_PROVIDED", Required = true, Label = "Given By")] public int? WhoProvided { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; } = false;
        [PropertyDescription(FieldName = "ACTION_GUID", MaxLength = 128, Label = "Action GUID")] public string ActionGuid { get; set; }
    }
}
