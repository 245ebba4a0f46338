// Stand-in for the framework's health resource view (the HEALTH_RESOURCE_VIEW view of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Lookup
{
    [ClassDescription(TableName = "HEALTH_RESOURCE_VIEW", KeyField = "HEALTH_RESOURCE_ID", FriendlyName = "Health Resource View", DataAudited = false)]
    public class HealthResourceView : EntityBase
    {
        [PropertyDescription(FieldName = "HEALTH_RESOURCE_ID", Label = "HealthResourceId")] public int? HealthResourceId { get; set; }
        [PropertyDescription(FieldName = "NAME", Label = "Name")] public string Name { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "FILE_NAME", Label = "FileName")] public string FileName { get; set; }
        [PropertyDescription(FieldName = "ACTIVE", Label = "Active")] public bool? Active { get; set; }
        /// <summary>The code folder the resource was found in, when a folder search found it.</summary>
        public string CodeFolderName { get; set; }
    }
}

namespace SelveMex.Common.BLL.Lookup
{
    using System.Collections.Generic;

    /// <summary>Finds health resources; each criterion left null is not applied, name and description match within the text.</summary>
    public class HealthResourceViewSvc
    {
        private readonly IEntityFinder finder;

        public HealthResourceViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<HealthResourceView> Search(bool? active, string name = null, string description = null, int? id = null, List<int> ids = null)
        {
            var preds = new List<Predicate>();
            if (active.HasValue) preds.Add(new Predicate("ACTIVE", Operator.Equal, active.Value));
            if (name != null) preds.Add(new Predicate("NAME", Operator.Like, "%" + name + "%"));
            if (description != null) preds.Add(new Predicate("DESCRIPTION", Operator.Like, "%" + description + "%"));
            if (id.HasValue) preds.Add(new Predicate("HEALTH_RESOURCE_ID", Operator.Equal, id.Value));
            if (ids != null) preds.Add(new Predicate("HEALTH_RESOURCE_ID", Operator.In, ids));
            return finder.Search<HealthResourceView>("NAME", preds.ToArray());
        }
    }
}
