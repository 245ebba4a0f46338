// Stand-in for the framework's encounter injury record (ENCOUNTER_INJURY).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER_INJURY", FriendlyName = "Encounter Injury")]
    public class EncounterInjuryBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_INJURY_ID")] public int? EncounterInjuryId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INJURY_ID")] public int? PatientInjuryId { get; set; }
    }
}
