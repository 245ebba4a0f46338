// Stand-in for the drug database's search arguments, search results and dosing instructions (sigs), as the models copy them, and its search (no drug database is reached: it searches the drugs of the drug finder, MEDICATION_FINDER_VIEW, at the level asked).
namespace SelveMex.Common.BLL.FDB
{
    public class DrugSearchArgs
    {
        public string SearchText { get; set; }

        public FDBDrugType Type { get; set; }

        /// <summary>Search more than the names (synonyms and codes too).</summary>
        public bool ExpandedSearch { get; set; }
    }

    /// <summary>A drug found, at the level of its Type (name, form, strength or package).</summary>
    public class DrugSearchResult
    {
        public string DispensableDescription { get; set; }
        public string Description { get; set; }
        public int? MnId { get; set; }
        public int? RmId { get; set; }
        public int? RdfmId { get; set; }
        public int? MedId { get; set; }
        public string PmId { get; set; }
        public FDBDrugType Type { get; set; }
        public string GenericDrugName { get; set; }
        public string NDC { get; set; }
        public string Form { get; set; }
        public string Strength { get; set; }
        public string StrengthUnit { get; set; }
        public string Route { get; set; }
        public string PackageDescription { get; set; }
        public double? PackageSize { get; set; }
        public string LabelerName { get; set; }
    }

    /// <summary>A dosing instruction of a drug, for an indication.</summary>
    public class Sig
    {
        public string FullOrderText { get; set; }
        public string Code { get; set; }
        public DiagnosticCodeType? DiagnosticCodeType { get; set; }
        public string IndicationText { get; set; }
        public string IndicationDescription { get; set; }
        public string DoseLowUnitDescription { get; set; }
        public decimal? DoseLow { get; set; }
    }
}

namespace SelveMex.Common.BLL.FDB
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SelveMex.Common.BLL.Medication;
    using SelveMex.Common.Shared;

    /// <summary>
    /// The drug database's search: no drug database is reached here, so it answers from the drugs of the
    /// drug finder (MEDICATION_FINDER_VIEW), whose TYPE is the level of each; a drug's MEDID stands for its id
    /// at that level (MnId for a name, RdfmId for a name and form, MedId for a strength or package).
    /// </summary>
    public static class DrugSearch
    {
        /// <summary>The finder the search reads with; set by the framework's registration module.</summary>
        public static Func<IEntityFinder> Finder { get; set; }

        /// <summary>The drugs of the level asked whose name begins with the text (holds it anywhere, or whose NDC begins with it, in an expanded search).</summary>
        public static List<DrugSearchResult> Search(DrugSearchArgs args)
        {
            var text = new Predicate(true);
            if (args.ExpandedSearch)
            {
                text.Predicates.Add(new Predicate("DESCRIPTION", Operator.Like, "%" + args.SearchText + "%"));
                text.Predicates.Add(new Predicate("NDC", Operator.BeginsWith, args.SearchText, Connector.Or));
            }
            else
                text.Predicates.Add(new Predicate("DESCRIPTION", Operator.BeginsWith, args.SearchText));
            return Finder().Search<MedicationFinderView>("DESCRIPTION", new Predicate("TYPE", Operator.Equal, args.Type), text)
                .Select(ResultOf).ToList();
        }

        /// <summary>The drug medId; null when the database does not have it.</summary>
        public static DrugSearchResult SafeLoad(int? medId)
        {
            MedicationFinderView view = medId.HasValue ? Finder().SafeLoad<MedicationFinderView>(medId.Value) : null;
            return view == null ? null : ResultOf(view);
        }

        private static DrugSearchResult ResultOf(MedicationFinderView v) => new DrugSearchResult
        {
            Description = v.Description,
            DispensableDescription = v.DispensableDescription,
            MnId = v.Type == FDBDrugType.DrugName ? v.Medid : null,
            RdfmId = v.Type == FDBDrugType.RoutedDoseFormDrug ? v.Medid : null,
            MedId = v.Type >= FDBDrugType.DispensableDrug ? v.Medid : null,
            PmId = v.Pmid,
            Type = v.Type,
            NDC = v.NDC,
            Form = v.Form,
            Strength = v.Strength,
            Route = v.Route,
            PackageDescription = v.PackageDescription,
            PackageSize = v.PackageSize,
            LabelerName = v.Labeler,
        };
    }
}
