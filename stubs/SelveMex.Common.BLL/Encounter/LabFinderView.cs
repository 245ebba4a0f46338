// Stand-in for the framework's lab finder view (the LAB_FINDER_VIEW view of db/schema.sql).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "LAB_FINDER_VIEW", KeyField = "LAB_ID", FriendlyName = "Lab Finder View", DataAudited = false)]
    public class LabFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "LAB_ID", Label = "Lab Id")] public int? LabId { get; set; }
        [PropertyDescription(FieldName = "ORDER_DATE", Label = "Order Date")] public DateTime? OrderDate { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "CODE", Label = "Code")] public string Code { get; set; }
        [PropertyDescription(FieldName = "ORDERING_PROVIDER_DISPLAY_NAME", Label = "Ordering Provider Display Name")] public string OrderingProviderDisplayName { get; set; }
        [PropertyDescription(FieldName = "DIAGNOSIS", Label = "Diagnoses")] public string Diagnosis { get; set; }
        [PropertyDescription(FieldName = "COLLECT_DATE", Label = "Collect Date")] public DateTime? CollectDate { get; set; }
        [PropertyDescription(FieldName = "COLLECTED_BY", Label = "Collected By")] public string CollectedBy { get; set; }
        [PropertyDescription(FieldName = "PERFORMED_DATE", Label = "Performed Date")] public DateTime? PerformedDate { get; set; }
        [PropertyDescription(FieldName = "RESULT_STATUS", Label = "Result Status")] public string ResultStatus { get; set; }
        [PropertyDescription(FieldName = "HAS_NOTES", Label = "Has Notes")] public string HasNotes { get; set; }
        [PropertyDescription(FieldName = "HAS_IMAGES", Label = "Has Images")] public string HasImages { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_DATE", Label = "Encounter Date")] public DateTime? EncounterDate { get; set; }
        [PropertyDescription(FieldName = "SIGN_OFF_STATUS", Label = "Sign Off Status")] public string SignOffStatus { get; set; }
        [PropertyDescription(FieldName = "SHOULD_USE_ALT_TEXT_COLOR", Label = "Should Use Alt Text Color")] public bool? ShouldUseAltTextColor { get; set; }
    }
}
