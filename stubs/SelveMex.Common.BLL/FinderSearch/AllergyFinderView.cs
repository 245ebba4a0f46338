// Stand-in for the framework's allergy finder view (the ALLERGY_FINDER_VIEW table of db/schema.sql).
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.FinderSearch
{
    [ClassDescription(TableName = "ALLERGY_FINDER_VIEW", KeyField = "ID", FriendlyName = "Allergy Finder View", DataAudited = false)]
    public class AllergyFinderView : EntityBase
    {
        [PropertyDescription(FieldName = "ID", Label = "Id")] public int? Id { get; set; }
        [PropertyDescription(FieldName = "DESCRIPTION", Label = "Description")] public string Description { get; set; }
        [PropertyDescription(FieldName = "ALLERGY_TYPE", Label = "Allergy Type")] public AllergyType? AllergyType { get; set; }
    }
}
