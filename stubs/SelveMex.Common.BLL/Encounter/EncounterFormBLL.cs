// Stand-in for the framework's encounter form record (ENCOUNTER_FORM).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER_FORM", FriendlyName = "Encounter Form")]
    public partial class EncounterFormBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_FORM_ID")] public int? EncounterFormId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_FORM_ID")] public int? PatientFormId { get; set; }
        [PropertyDescription(FieldName = "FRM_ID")] public int? FrmId { get; set; }
    }
}
