
/*
 * Builds the update request for a saved procedure from a ProcedureModel and an optional encounter.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Procedures
{
    public sealed class UpdateProcedureModel : UpdateProcedureModelBase
    {
        public UpdateProcedureModel()
        {
        }

        public UpdateProcedureModel(ProcedureModel procedure, EncounterModel encounter)
        {
            // A null encounter leaves the note id and row version null and sets
            // UpdateEncounterNote to false.
            EncounterNoteId = encounter?.EncounterNoteId;
            EncounterNoteRowVersion = encounter?.EncounterNoteRowVersion;
            UpdateEncounterNote = encounter != null;
            ProcedureId = procedure.ProcedureId;
            RowVersion = procedure.RowVersion;
            Units = procedure.Units;
            BillStatus = procedure.BillStatus;
            ShowOnStatement = procedure.ShowOnStatement;
            NdcCode = procedure.NdcCode;
            Note = procedure.Note;
            // Restricted is always false here; nothing is read from the procedure for it.
            Restricted = false;
            WhiteboardStatus = procedure.WhiteboardStatus;

            procedure.Modifiers.ForEach(c => { Modifiers.Add(c.Code); });
        }
    }
}
