// Stand-in for the framework's encounter patient health view (the ENCOUNTER_PATIENT_HEALTH_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER_PATIENT_HEALTH_VIEW", KeyField = "ENCOUNTER_PATIENT_HEALTH_ID", FriendlyName = "Encounter Patient Health View", DataAudited = false)]
    public class EncounterPatientHealthView : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_PATIENT_HEALTH_ID", Label = "EncounterPatientHealthId")] public int? EncounterPatientHealthId { get; set; }
        [PropertyDescription(FieldName = "HEALTH_RESOURCE_ID", Label = "HealthResourceId")] public int? HealthResourceId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "DivisionId")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "EncounterId")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "EncounterDate")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "WHO_PROVIDED_DISPLAY_NAME", Label = "WhoProvidedDisplayName")] public string WhoProvidedDisplayName { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "PatientId")] public int? PatientId { get; set; }
    }
}
