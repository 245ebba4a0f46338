/*
 * Carries edits to an existing procedure and copies them into an UpdateProcedureArg. It holds two
 * row versions: EncounterNoteRowVersion for the note and RowVersion for the procedure. Both are
 * passed on unchanged. Unlike AddProcedureModel, it lets the caller set Restricted and has no lot
 * allocations, AllocateLater or ActionGuid.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Procedure;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Web.Models.Encounter.Procedure
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class UpdateProcedureModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Row Version")]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? ProcedureId { get; set; }
        [PropertyDescription(Label = "RowVersion")]
        public string RowVersion { get; set; }
        [PropertyDescription(Label = "Units", Required = true)]
        public int? Units { get; set; }
        [PropertyDescription(Label = "Modifiers")]
        public List<string> Modifiers { get; set; } = new List<string>();
        [PropertyDescription(Label = "Billable", Required = true)]
        public BillStatus? BillStatus { get; set; }
        [PropertyDescription(Label = "ShowOnStatement", Required = true)]
        public bool? ShowOnStatement { get; set; }
        [PropertyDescription(Label = "Restricted", Required = true)]
        public bool? Restricted { get; set; }
        [PropertyDescription(Label = "NDC Code")]
        public string NdcCode { get; set; }
        [PropertyDescription(Label = "Whiteboard Status")]
        public WhiteboardStatus? WhiteboardStatus { get; set; }
        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }

        /// <summary>
        /// This is nullable here, but it is converted with GetValueOrDefault, so a missing value is
        /// sent as false.
        /// </summary>
        [PropertyDescription(Label = "Update Encounter Note", Required = true)]
        public bool? UpdateEncounterNote { get; set; }


        /// <summary>
        /// Copies every field as it is, with no validation. The nullable ids, Units, BillStatus,
        /// ShowOnStatement and Restricted keep any nulls they hold.
        /// </summary>
        public UpdateProcedureArg ToUpdateProcedureArg()
        {
            UpdateProcedureArg res = new UpdateProcedureArg();
            res.EncounterNoteId = EncounterNoteId;
            res.EncounterNoteRowVersion = EncounterNoteRowVersion;
            // UpdateEncounterNote is assigned again below from the same source, and that later
            // assignment is the one that stays.
            res.UpdateEncounterNote = UpdateEncounterNote.GetValueOrDefault();

            res.ProcedureId = this.ProcedureId;
            res.RowVersion = this.RowVersion;
            res.Units = this.Units;
            res.BillStatus = this.BillStatus;
            res.ShowOnStatement = this.ShowOnStatement;
            res.Restricted = this.Restricted;
            res.NdcCode = this.NdcCode;
            res.Note = this.Note;
            res.WhiteboardStatus = WhiteboardStatus;
            res.UpdateEncounterNote = this.UpdateEncounterNote.GetValueOrDefault();
            // Modifier codes are appended, in order, to the argument's own list. A null Modifiers
            // list would throw here.
            Modifiers.ForEach(m => res.Modifiers.Add(m));
            return res;
        }
    }
}
