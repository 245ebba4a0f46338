
/*
 * Carries a procedure being added to an encounter note. The second constructor copies a
 * ProcedureModel and the encounter's note id and row version into it. ToProcedureModel builds a
 * ProcedureModel back from the stored values, so a pending add can be shown like a saved
 * procedure.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Procedures
{
    public sealed class AddProcedureModel : AddProcedureModelBase
    {
        /// <summary>
        /// The description of the procedure as a string.
        /// </summary>
        public string Description { get; set; }

        ///< summary >
        /// The short description (aka Dravivel Description) of the procedure.
        ///</ summary>
        public string ShortDescription { get; set; }

        ///< summary >
        /// The human-readable procedure code.
        ///</ summary>
        public string Code { get; set; }

        public AddProcedureModel()
        {
        }

        /// <summary>
        /// Both arguments must be non-null; unlike UpdateProcedureModel, a null encounter throws
        /// here.
        /// </summary>
        public AddProcedureModel(ProcedureModel model, EncounterModel encounter)
        {
            EncounterNoteId = encounter.EncounterNoteId;
            EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
            Description = model.Description;
            ShortDescription = model.ShortDescription;
            Code = model.Code;
            ProcedureId = model.ProcedureId;
            ClinicalCodeId = model.ClinicalCodeId;
            Units = model.Units;
            BillStatus = model.BillStatus;
            ShowOnStatement = model.ShowOnStatement;
            NdcCode = model.NdcCode;
            WhiteboardStatus = model.WhiteboardStatus;
            Note = model.Note;

            // Modifier objects are flattened to their Code strings and appended, so modifiers with
            // codes A and B become the strings A and B.
            model.Modifiers.ForEach(m => { Modifiers.Add(m.Code); });
        }

        public ProcedureModel ToProcedureModel()
        {
            // UnitsText is set before Units. ProcedureModel's UnitsText setter parses the text
            // back into Units, and the Units line then stores the same value again.
            var model = new ProcedureModel
            {
                Description = Description,
                ShortDescription = ShortDescription,
                Code = Code,
                ProcedureId = ProcedureId,
                ClinicalCodeId = ClinicalCodeId,
                UnitsText = Units.ToString(),
                Units = Units,
                BillStatus = BillStatus,
                ShowOnStatement = ShowOnStatement,
                NdcCode = NdcCode,
                Note = Note,
            };

            // Each code string becomes a new CodeModifierModel with only Code set.
            Modifiers.ForEach(m => { model.Modifiers.Add(new CodeModifierModel { Code = m }); });
            return model;
        }
    }
}
