/*
 * Builds a read-only result from a CheckSummaryResponse, copying its two flags and passing both
 * the summary and the error text through the supplied IChartNoteSanitizer before storing them.
 */
using SelveMex.Common.Shared;
using TorsaNia.Common.BLL.Encounter.Charting;
using TorsaNia.Common.BLL.Encounter.Medication;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Medication.DradaRa
{
    [TypeScriptCodeGen]
    public class CheckSummaryResponseModel : ModelBase
    {
        public CheckSummaryResponseModel(CheckSummaryResponse csr, IChartNoteSanitizer sanitizer)
        {
            RequiresSigning = csr.RequiresSigning;
            // Both arguments are dereferenced, so neither may be null; only these two text fields
            // go through the sanitizer.
            Summary = sanitizer.Sanitize(csr.Summary);
            SummaryError = sanitizer.Sanitize(csr.SummaryError);
            ShowSummary = csr.ShowSummary;
        }

        [PropertyDescription(Label = "Requires Signing")]
        public bool RequiresSigning { get; }

        [PropertyDescription(Label = "Summary")]
        public string Summary { get; }

        [PropertyDescription(Label = "Show Summary")]
        public bool ShowSummary { get; }

        [PropertyDescription(Label = "Error")]
        public string SummaryError { get; set; }
    }
}
