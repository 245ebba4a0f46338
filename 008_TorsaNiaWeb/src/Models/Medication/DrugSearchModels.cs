/*
 * Models for medication searches and their results on the web side. InHouseSearchArgs and SigModel
 * are plain carriers, and SigModel copies its values one field at a time from a Sig.
 * DrugSearchArgs and DrugSearchResult go through Mapper.MapAll instead. GetArgs turns the web
 * search request into a new FDB search args object, and the DrugSearchResult constructor fills a
 * web result from an FDB result. Changes to these properties therefore affect what the mapper can
 * carry between the two sides.
 */
using System;

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FDB;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using FDBDrugSearchArgs = SelveMex.Common.BLL.FDB.DrugSearchArgs;
using FDBDrugSearchResult = SelveMex.Common.BLL.FDB.DrugSearchResult;

namespace TorsaNia.Web.Models.Medication
{
    [TypeScriptCodeGen]
    public class InHouseSearchArgs : ModelBase
    {
        [PropertyDescription(Label = "Search Text")]
        public string SearchText { get; set; }

        [PropertyDescription(Label = "Search All")]
        public bool SearchAll { get; set; }

        [PropertyDescription(Label = "Clinical Code Id")]
        public Nullable<int> ClinicalCodeId { get; set; }
    }

    [TypeScriptCodeGen]
    public class SigModel
    {
        public SigModel() { }

        /// <summary>
        /// Copies seven values from sig one by one; a null sig throws NullReferenceException on the
        /// first read. A property added to SigModel needs a line here too, or it keeps its default.
        /// </summary>
        public SigModel(Sig sig)
        {
            FullOrderText = sig.FullOrderText;
            Code = sig.Code;
            DiagnosticCodeType = sig.DiagnosticCodeType;
            IndicationText = sig.IndicationText;
            IndicationDescription = sig.IndicationDescription;
            DoseLowUnitDescription = sig.DoseLowUnitDescription;
            DoseLow = sig.DoseLow;
        }

        [PropertyDescription(Label = "Order Text")]
        public string FullOrderText { get; set; }

        [PropertyDescription(Label = "Code")]
        public string Code { get; set; }

        [PropertyDescription(Label = "Code Type")]
        public DiagnosticCodeType? DiagnosticCodeType { get; set; }

        [PropertyDescription(Label = "Indication Text")]
        public string IndicationText { get; set; }

        [PropertyDescription(Label = "Indication Description")]
        public string IndicationDescription { get; set; }

        [PropertyDescription(Label = "Dose Low Unit Description")]
        public string DoseLowUnitDescription { get; set; }

        /// <summary>
        /// DoseLow has only a getter, so the Sig constructor is its one writer; an instance made
        /// with the parameterless constructor keeps it null.
        /// </summary>
        [PropertyDescription(Label = "Dose Low")]
        public decimal? DoseLow { get; }
    }

    [TypeScriptCodeGen, CoverageExclude]
    public class DrugSearchArgs : ModelBase
    {
        /// <summary>
        /// Creates a fresh FDB args object on every call and passes it with this model to
        /// Mapper.MapAll in the ToEntity direction, returning what the mapper gives back.
        /// </summary>
        public FDBDrugSearchArgs GetArgs()
        {
            return Mapper.MapAll<FDBDrugSearchArgs>(this, new FDBDrugSearchArgs(), direction: MapDirection.ToEntity);
        }

        /// <summary>
        /// The 30 character limit lives only in the attribute metadata; nothing in this class
        /// checks SearchText against it.
        /// </summary>
        [PropertyDescription(Label = "Search Text", MaxLength = 30)]
        public string SearchText { get; set; }

        [PropertyDescription(Label = "Search Type")]
        public FDBDrugType Type { get; set; }

        [PropertyDescription(Label = "Expanded Search")]
        public bool ExpandedSearch { get; set; }
    }

    [TypeScriptCodeGen, CoverageExclude]
    public class DrugSearchResult : ModelBase
    {
        public DrugSearchResult() { }

        /// <summary>
        /// Passes this model first, the same argument order GetArgs uses, but with FromEntity so
        /// the mapping runs the other way, from res into this result.
        /// </summary>
        public DrugSearchResult(FDBDrugSearchResult res)
        {
            Mapper.MapAll(this, res, direction: MapDirection.FromEntity);
        }

        [PropertyDescription(Label = "Dispensable Description")]
        public string DispensableDescription { get; set; }

        [PropertyDescription(Label = "Name")]
        public string Description { get; set; }

        [PropertyDescription(Label = "Mn Id")]
        public int? MnId { get; set; }

        [PropertyDescription(Label = "Rm Id")]
        public int? RmId { get; set; }

        [PropertyDescription(Label = "Rdfm Id")]
        public int? RdfmId { get; set; }

        [PropertyDescription(Label = "Med Id")]
        public int? MedId { get; set; }

        /// <summary>
        /// PmId is typed as a string, while MedId and the other ids are nullable ints.
        /// </summary>
        [PropertyDescription(Label = "Pm Id")]
        public string PmId { get; set; }

        [PropertyDescription(Label = "Drug Type")]
        public FDBDrugType Type { get; set; }

        [PropertyDescription(Label = "Generic Drug Name")]
        public string GenericDrugName { get; set; }

        [PropertyDescription(Label = "Ndc")]
        public string NDC { get; set; }

        [PropertyDescription(Label = "Form")]
        public string Form { get; set; }

        [PropertyDescription(Label = "Strength")]
        public string Strength { get; set; }

        [PropertyDescription(Label = "Units")]
        public string StrengthUnit { get; set; }

        [PropertyDescription(Label = "Route")]
        public string Route { get; set; }

        [PropertyDescription(Label = "Package Description")]
        public string PackageDescription { get; set; }

        [PropertyDescription(Label = "Package Size")]
        public double? PackageSize { get; set; }

        [PropertyDescription(Label = "Labeler")]
        public string LabelerName { get; set; }
    }
}
