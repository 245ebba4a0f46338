/*
 * Carries the filters for a kit recall report: a required lot number and an optional date range,
 * each tagged with a display label through PropertyDescription.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using System;

namespace TorsaNia.Common.BLL.Reports.KitRecallReport
{
    [CoverageExcludeAttribute]
    public class KitRecallReportArgs : BaseSimple
    {
        [PropertyDescription(
            Label = "Lot Number",
            LogicalFieldType = LogicalFieldType.Other,
            Required = true)]
        public string LotNumber { get; set; }

        /// <summary>
        /// Nullable and not marked Required, so either bound may be left empty; both are handed
        /// unchanged to the kit query.
        /// </summary>
        [PropertyDescription(
            Label = "From Date",
            LogicalFieldType = LogicalFieldType.Other)]
        public DateTime? FromDate { get; set; }

        [PropertyDescription(
            Label = "To Date",
            LogicalFieldType = LogicalFieldType.Other)]
        public DateTime? ToDate { get; set; }
    }
}
