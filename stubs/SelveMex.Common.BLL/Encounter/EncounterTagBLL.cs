// Stand-in for the framework's encounter tag record (ENCOUNTER_TAG).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter
{
    [ClassDescription(TableName = "ENCOUNTER_TAG", FriendlyName = "Encounter Tag")]
    public class EncounterTagBLL : EntityBase
    {
        [PropertyDescription(FieldName = "ENCOUNTER_TAG_ID", Label = "Encounter Tag Id")] public int? EncounterTagId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 20, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", MaxLength = 500, Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
    }
}
