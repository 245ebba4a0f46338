// Stand-in for the framework's snippet record (SNIPPET).
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Encounter.Charting
{
    [ClassDescription(TableName = "SNIPPET", FriendlyName = "Snippet")]
    public class SnippetBLL : EntityBase
    {
        [PropertyDescription(FieldName = "SNIPPET_ID", Label = "Snippet ID")] public int? SnippetId { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONAL_DISPLAY", Label = "Institutional")] public string InstitutionalDisplay { get; set; }
        [PropertyDescription(FieldName = "DISPLAY_NAME", Label = "Display Name")] public string DisplayName { get; set; }
        [PropertyDescription(FieldName = "NAME", Required = true, MaxLength = 20, Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DRAVIVEL_USER_ID", Label = "Dravivel User ID")] public int? DravivelUserId { get; set; }
        [PropertyDescription(FieldName = "SNIPPET_TEXT", Required = true, Label = "Snippet Text")] public string SnippetText { get; set; }
        [PropertyDescription(FieldName = "CATEGORY", MaxLength = 20, Label = "Category")] public string Category { get; set; }
        [PropertyDescription(FieldName = "INSTITUTIONAL", Required = true, Label = "Institutional")] public bool? Institutional { get; set; }
        [PropertyDescription(FieldName = "SNIPPET_TYPE", Required = true, Label = "Snippet Type")] public SnippetType? SnippetType { get; set; }
        public BindingListCachedDelete<SnippetDivisionBLL> AllSnippetDivisions => Children<SnippetDivisionBLL>("SNIPPET_ID");
    }
}

namespace SelveMex.Common.BLL.Encounter.Charting
{
    public class SnippetFinder
    {
        private readonly IEntityFinder finder;

        public SnippetFinder(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>Null when there is no snippet with the id.</summary>
        public SnippetBLL GetSnippetById(int id) => finder.SafeLoad<SnippetBLL>(id);
    }
}
