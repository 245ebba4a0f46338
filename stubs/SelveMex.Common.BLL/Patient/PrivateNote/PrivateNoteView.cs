// Stand-in for the framework's private note view (the PRIVATE_NOTE_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient.PrivateNote
{
    [ClassDescription(TableName = "PRIVATE_NOTE_VIEW", KeyField = "PRIVATE_NOTE_ID", FriendlyName = "Private Note View", DataAudited = false)]
    public class PrivateNoteView : EntityBase
    {
        [PropertyDescription(FieldName = "PRIVATE_NOTE_ID", Label = "Private Note Id")] public int? PrivateNoteId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_ID", Label = "Patient Id")] public int? PatientId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Label = "Encounter Id")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID", Label = "Division Id")] public int? DivisionId { get; set; }
        [PropertyDescription(FieldName = "DIVISION", Label = "Division")] public string Division { get; set; }
        [PropertyDescription(FieldName = "NOTE_TYPE_ID", Label = "Private Note Type Id")] public int? NoteTypeId { get; set; }
        [PropertyDescription(FieldName = "NOTE_TYPE", Label = "Note Type")] public string NoteType { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Label = "Dravivel User Id")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER", Label = "Create User")] public string DravivelUser { get; set; }
    }
}
