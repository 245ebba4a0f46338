/*
 * Request and response types for procedure operations. FillProcedureArg names a procedure and the
 * lot dispense transactions to apply, and FillProcResponse reports only an optional error.
 * AddProcedureArg and DeleteProcedureArg implement IEncounterServiceArgs, carrying the note id and
 * row version plus either the procedure fields to add or the procedure to delete.
 */
using System;
using System.Collections.Generic;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Inventory;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Procedure
{
    public class FillProcedureArg : BaseSimple
    {
        [PropertyDescription(Label = "Procedure Id")]
        public int? ProcedureId { get; set; }

        /// <summary>
        /// This property is get-only: callers add to the list created here but cannot replace it or
        /// set it to null.
        /// </summary>
        [PropertyDescription(Label = "Transactions")]
        public IList<LITransDispenseArg> Transactions { get; } = new List<LITransDispenseArg>();

    }


    /// <summary>
    /// HasError is computed from Error, so setting an error is enough to mark a failure. The
    /// parameterless constructor leaves Error null, which means success.
    /// </summary>
    public class FillProcResponse : IResponseError
    {
        public FillProcResponse() { }

        public FillProcResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public ResponseErrorBase Error { get; set; }
        public bool HasError => Error != null;
    }

    public class AddProcedureArg : BaseSimple, IEncounterServiceArgs, IProcedureArg
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Encounter Note Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }
        [PropertyDescription(Label = "RowVersion")]
        public string RowVersion { get; set; }
        [PropertyDescription(Label = "Procedure Id")]
        public int? ProcedureId { get; set; }
        [PropertyDescription(Label = "Clinical Code Id", Required = true)]
        public int? ClinicalCodeId { get; set; }
        [PropertyDescription(Label = "Units", Required = true)]
        public int? Units { get; set; }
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
        /// This is a plain bool, so an omitted value is false; unlike the nullable fields, it
        /// cannot be left unset.
        /// </summary>
        [PropertyDescription(Label = "Allocate Later")]
        public bool AllocateLater { get; set; }
        [PropertyDescription(Label = "Action Guid")]
        public string ActionGuid { get; set; }
        /// <summary>
        /// Unlike the other properties, it has no PropertyDescription. It starts as an empty list.
        /// </summary>
        public List<string> Modifiers { get; set; } = new List<string>();

        [PropertyDescription(Label = "LotAllocations")]
        public List<LITransDispenseArg> Transactions { get; set; } = new List<LITransDispenseArg>();
    }

    /// <summary>
    /// Same shape as DeleteLabArg, with ProcedureId in place of LabId.
    /// </summary>
    public class DeleteProcedureArg : BaseSimple, IEncounterServiceArgs
    {
        [PropertyDescription(Label = "Encounter Note Id", Required = true)]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "ChartNote Row Version", Required = true)]
        public string EncounterNoteRowVersion { get; set; }

        [PropertyDescription(Label = "Procedure Id", Required = true)]
        public int? ProcedureId { get; set; }
    }


}
