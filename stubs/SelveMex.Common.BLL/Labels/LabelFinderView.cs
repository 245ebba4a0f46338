// Stand-in for the framework's label finder view (the LABEL_FINDER_VIEW view of db/schema.sql) and its service.
using System.Collections.Generic;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Labels
{
    [ClassDescription(TableName = "LABEL_FINDER_VIEW", KeyField = "LABEL_ID", FriendlyName = "Label Finder View", DataAudited = false)]
    public class LabelFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "LABEL_ID", Label = "Label Id")] public int? LabelId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "LABEL_TYPE", Label = "Label Type")] public LabelType? LabelType { get; set; }
        [PropertyDescription(FieldName = "IS_PUBLISHED", Label = "Published")] public bool? IsPublished { get; set; }
    }

    /// <summary>The labels offered for printing.</summary>
    public class LabelFinderViewSvc
    {
        private readonly IEntityFinder finder;

        public LabelFinderViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The published labels, by name.</summary>
        public List<LabelFinderView> GetAllPublished() =>
            finder.Search<LabelFinderView>("NAME", new Predicate("IS_PUBLISHED", Operator.Equal, true));
    }
}
