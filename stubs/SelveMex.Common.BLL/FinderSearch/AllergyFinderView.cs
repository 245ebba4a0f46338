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

        /// <summary>The names of the view's properties.</summary>
        public static class OtherPropertyNames
        {
            public const string Id = "Id";
            public const string Description = "Description";
            public const string AllergyType = "AllergyType";
        }
    }
}

namespace SelveMex.Common.BLL.FinderSearch
{
    using System.Collections.Generic;

    /// <summary>Finds the allergens whose description holds the text, of one type or any.</summary>
    public class AllergyFinderViewSvc
    {
        private readonly IEntityFinder finder;

        public AllergyFinderViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public List<AllergyFinderView> Search(string description, AllergyType? type)
        {
            var preds = new List<Predicate> { new Predicate("DESCRIPTION", Operator.Like, "%" + description + "%") };
            if (type.HasValue)
                preds.Add(new Predicate("ALLERGY_TYPE", Operator.Equal, (int)type));
            return finder.Search<AllergyFinderView>("", preds.ToArray());
        }
    }
}
