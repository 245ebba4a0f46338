// Stand-in for the framework's procedure record (PROCEDURE).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "PROCEDURE", FriendlyName = "Procedure")]
    public partial class ProcedureBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PROCEDURE_ID", Label = "Procedure")] public int? ProcedureId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID", Required = true, Label = "Encounter ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "CLINICAL_CODE_ID", Required = true, Label = "Clinical Code ID")] public int? ClinicalCodeId { get; set; }
        [PropertyDescription(FieldName = "CODE", Required = true, MaxLength = 40, Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "INPUT_CODE", MaxLength = 40, Label = "Input Code")] public string InputCode { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Required = true, MaxLength = 2000, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "SHORT_DESCRIPTION", MaxLength = 255, Label = "Short Description")] public string ShortDescription { get; set; }
        [PropertyDescription(FieldName = "BILL_STATUS", Required = true, Label = "Bill Status")] public BillStatus? BillStatus { get; set; }
        [PropertyDescription(FieldName = "ORDER_USER_ID", Required = true, Label = "Ordered By")] public int? OrderUserId { get; set; }
        [PropertyDescription(FieldName = "UNITS", Required = true, Label = "Units")] public int? Units { get; set; }
        [PropertyDescription(FieldName = "UNITS_BILLED", Required = true, Label = "Units Billed")] public int? UnitsBilled { get; set; }
        [PropertyDescription(FieldName = "NOTE", Label = "Note")] public string Note { get; set; }
        [PropertyDescription(FieldName = "RESTRICTED", Required = true, Label = "Restricted")] public bool? Restricted { get; set; }
        [PropertyDescription(FieldName = "SHOW_ON_STATEMENT", Required = true, Label = "Show on Statement")] public bool? ShowOnStatement { get; set; }
        [PropertyDescription(FieldName = "ACTION_GUID", MaxLength = 128, Label = "Action GUID")] public string ActionGuid { get; set; }
        [PropertyDescription(FieldName = "INCLUDED_IN_LOCAL_INVENTORY", Label = "Included In Local Inventory")] public bool? IncludedInLocalInventory { get; set; }
        [PropertyDescription(FieldName = "NDC_CODE", MaxLength = 40, Label = "NDC Code")] public string NdcCode { get; set; }
        [PropertyDescription(FieldName = "WHITEBOARD_STATUS", Label = "Whiteboard Status")] public WhiteboardStatus? WhiteboardStatus { get; set; }
        public BindingListCachedDelete<ProcedureModifierBLL> AllProcedureModifiers => Children<ProcedureModifierBLL>("PROCEDURE_ID");
    }
}
