// Stand-in for the framework's preferred language record (PREFERRED_LANGUAGE).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "PREFERRED_LANGUAGE", FriendlyName = "Preferred Language")]
    public class PreferredLanguageBLL : EntityBase
    {
        [PropertyDescription(FieldName = "PREFERRED_LANGUAGE_ID", Label = "Preferred Language ID")] public int? PreferredLanguageId { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 200, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Required = true, Label = "Active")] public bool? Active { get; set; }
        [PropertyDescription(FieldName = "CODE", MaxLength = 25, Label = "Code")] public string Code { get; set; }
    }
}
