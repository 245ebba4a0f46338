// Stand-in for the framework's encounter note record (ENCOUNTER_NOTE).
using System;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER_NOTE", FriendlyName = "Encounter Note")]
    public partial class EncounterNoteBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_NOTE_ID")] public int? EncounterNoteId { get; set; }
        [PropertyDescription(FieldName = "ENCOUNTER_ID")] public int? EncounterId { get; set; }
        [PropertyDescription(FieldName = "NOTE")] public string Note { get; set; }
        [PropertyDescription(FieldName = "CHART_TEMPLATE")] public string ChartTemplateText { get; set; }
        [PropertyDescription(FieldName = "LAST_ADDENDUM_DATE")] public DateTime? LastAddendumDate { get; set; }
    }
}
