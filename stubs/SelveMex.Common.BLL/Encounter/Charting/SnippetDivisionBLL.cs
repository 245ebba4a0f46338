// Stand-in for the framework's snippet division record (SNIPPET_DIVISION).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter.Charting
{
    [ClassDescription(TableName = "SNIPPET_DIVISION", FriendlyName = "Snippet Division")]
    public class SnippetDivisionBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SNIPPET_DIVISION_ID")] public int? SnippetDivisionId { get; set; }
        [PropertyDescription(FieldName = "SNIPPET_ID")] public int? SnippetId { get; set; }
        [PropertyDescription(FieldName = "DIVISION_ID")] public int? DivisionId { get; set; }
    }
}
