// Stand-in for the drug database's search arguments, search results and dosing instructions (sigs), as the models copy them.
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
