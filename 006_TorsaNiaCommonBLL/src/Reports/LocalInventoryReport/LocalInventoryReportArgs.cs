/*
 * Holds the five yes/no options for a local inventory report, each tagged with a display label and
 * marked required through PropertyDescription, on the same BaseSimple base as KitRecallReportArgs.
 */
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace TorsaNia.Common.BLL.Reports.LocalInventoryReport
{
    [CoverageExcludeAttribute]
    public class LocalInventoryReportArgs : BaseSimple
    {
        /// <summary>
        /// Every option is bool? rather than bool, so a value that was never set stays null and can
        /// be told apart from an explicit false.
        /// </summary>
        [PropertyDescription(
            Label = "Include Only Inventory Items At Or Below Reorder Point",
            LogicalFieldType = LogicalFieldType.Other,
            Required = true)]
        public bool? IncludeOnlyInvItemsAtOrBelow { get; set; }

        [PropertyDescription(
            Label = "Include Only Active Inventory Items",
            LogicalFieldType = LogicalFieldType.Other,
            Required = true)]
        public bool? IncludeOnlyActiveInvItems { get; set; }

        [PropertyDescription(
            Label = "Show Lots",
            LogicalFieldType = LogicalFieldType.Other,
            Required = true)]
        public bool? ShowLots { get; set; }

        /// <summary>
        /// Nothing in this class ties this flag to ShowLots, so any combination of the two can be
        /// set.
        /// </summary>
        [PropertyDescription(
            Label = "Show Lots With Zero Remaining Quantity",
            LogicalFieldType = LogicalFieldType.Other,
            Required = true)]
        public bool? ShowLotsZeroRemaining { get; set; }

        [PropertyDescription(
            Label = "Sub Total By Location",
            LogicalFieldType = LogicalFieldType.Other,
            Required = true)]
        public bool? SubTotalByLocation { get; set; }
    }
}
