// Stand-in for the framework's patient injury note record (PATIENT_INJURY_NOTE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Patient
{
    [ClassDescription(TableName = "PATIENT_INJURY_NOTE", FriendlyName = "Patient Injury Note")]
    public class PatientInjuryNoteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PATIENT_INJURY_NOTE_ID", Label = "Patient Injury Note Id")] public int? PatientInjuryNoteId { get; set; }
        [PropertyDescription(FieldName = "PATIENT_INJURY_ID", Required = true, Label = "Patient Injury Id")] public int? PatientInjuryId { get; set; }
        [PropertyDescription(FieldName = "NOTE_TYPE", Required = true, Label = "Note Type")] public InjuryNoteType? NoteType { get; set; }
        [PropertyDescription(FieldName = "NOTE", Required = true, Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "ATHLETIC_TRAINER_ID", Required = true, Label = "Athletic Trainer")] public int? AthleticTrainerId { get; set; }
    }
}
