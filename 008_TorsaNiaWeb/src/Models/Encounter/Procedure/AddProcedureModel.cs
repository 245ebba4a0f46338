/*
 * Carries a new procedure for an encounter note and converts it to an AddProcedureArg.
 * SecondaryValidate is told whether the chosen code is kept in local inventory, while
 * ToAddProcedureArg reads that flag from the ProcedureCodeBLL it is given, so callers should pass
 * matching values. Lot allocations become dispense transactions only when the code is inventoried
 * and AllocateLater is false. Otherwise the arg gets no transactions.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Encounter.Procedure;
using TorsaNia.Web.Models.Inventory;
using EvmeTra.WebAPI.Common.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNia.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Inventory;

namespace TorsaNia.Web.Models.Encounter.Procedure
{
    [TypeScriptCodeGen]
    [CoverageExclude]
    public class AddProcedureModel : ModelBase
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Procedure Id")]
        public int? ProcedureId { get; set; }
        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }
        [PropertyDescription(Label = "Units", Required = true)]
        public int? Units { get; set; }
        [PropertyDescription(Label = "Modifiers")]
        public List<string> Modifiers { get; set; } = new List<string>();
        [PropertyDescription(Label = "Billable")]
        public BillStatus? BillStatus { get; set; }
        [PropertyDescription(Label = "Show On Statement")]
        public bool? ShowOnStatement { get; set; }
        [PropertyDescription(Label = "LotAllocations")]
        [TypeScriptCodeGenReference("LotAllocationModel", "")]
        public List<LotAllocationModel> LotAllocations { get; set; } = new List<LotAllocationModel>();
        [PropertyDescription(Label = "NDC Code")]
        public string NdcCode { get; set; }
        [PropertyDescription(Label = "Whiteboard Status")]
        public WhiteboardStatus? WhiteboardStatus { get; set; }
        [PropertyDescription(Label = "Note")]
        public string Note { get; set; }
        [PropertyDescription(Label = "Allocate Later")]
        public bool AllocateLater { get; set; }
        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }

        /// <summary>
        /// When inventory applies now, at least one allocation must have a lot and a positive
        /// quantity. For example, [{LotId null, Qty 2}, {LotId 5, Qty 0}] fails. It does not clear
        /// the list, so errors already in it also make this return false.
        /// </summary>
        public bool SecondaryValidate(bool includedInLocalInventory)
        {
            if (includedInLocalInventory && !AllocateLater)
            {
                if (!LotAllocations.Any(a => a.LotId.HasValue && a.QtyAllocated > 0))
                    this.ValidationErrors.Add(new BaseValidationError("Local Inventory must be allocated if AllocateLater is false."));
            }
            return this.ValidationErrors.Count == 0;
        }
        public AddProcedureArg ToAddProcedureArg(ProcedureCodeBLL code)
        {
            AddProcedureArg res = new AddProcedureArg();
            res.EncounterNoteId = this.EncounterNoteId;
            res.EncounterNoteRowVersion = this.EncounterNoteRowVersion;
            // An added procedure always starts unrestricted, because this model takes no
            // Restricted input.
            res.Restricted = false;
            res.ProcedureId = this.ProcedureId;
            res.ClinicalCodeId = ClinicalCodeId;
            res.Units = Units;
            res.BillStatus = BillStatus;
            res.ShowOnStatement = ShowOnStatement;
            res.NdcCode = NdcCode;
            res.WhiteboardStatus = WhiteboardStatus;
            res.Note = Note;
            Modifiers.ForEach(m => res.Modifiers.Add(m));
            // A null IncludeInLocalInventory counts as false, which leaves Transactions empty and
            // AllocateLater unset. code must not be null, since it is read directly.
            if (code.IncludeInLocalInventory == true)
            {
                if (!AllocateLater)
                {
                    // Entries with a zero or null quantity are skipped, and every kept entry needs
                    // a LotId or .Value throws. For example, [{LotId 3, Qty 2}, {LotId 4, Qty 0}]
                    // yields one dispense of 2 from lot 3.
                    LotAllocations.Where(t => t.QtyAllocated > 0).ForEach(t => res.Transactions.Add(new LITransDispenseArg(t.LotId.Value, t.QtyAllocated.Value)));
                }
                res.AllocateLater = AllocateLater;
            }
            res.ActionGuid = ActionGuid;
            return res;
        }
    }
}
