/*
 * Editable procedure fields: id, string row version, units, bill and whiteboard status, statement
 * and restriction flags, NDC code, note and modifier list. Every value-type field is nullable.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL;

namespace TorsaNia.Common.BLL.Encounter.Procedure
{
    public interface IProcedureArg
    {
        int? ProcedureId { get; set; }
        string RowVersion { get; set; }
        int? Units { get; set; }
        BillStatus? BillStatus { get; set; }
        bool? ShowOnStatement { get; set; }
        bool? Restricted { get; set; }
        string NdcCode { get; set; }
        string Note { get; set; }
        WhiteboardStatus? WhiteboardStatus { get; set; }
        List<string> Modifiers { get; set; }
    }
}
