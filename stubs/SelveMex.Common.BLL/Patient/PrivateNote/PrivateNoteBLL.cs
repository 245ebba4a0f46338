// Stand-in for the framework's private note record (PRIVATE_NOTE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient.PrivateNote
{
    [ClassDescription(TableName = "PRIVATE_NOTE", FriendlyName = "Private Note")]
    public class PrivateNoteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PRIVATE_NOTE_ID", Label = "Private Note Id")] public int? PrivateNoteId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Required = true, Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "PRIVATE_NOTE_TYPE_ID", Required = true, Label = "Private Note Type Id")] public int? PrivateNoteTypeId { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID")] public int? DravivelUserId { get; set; }
    }
}
