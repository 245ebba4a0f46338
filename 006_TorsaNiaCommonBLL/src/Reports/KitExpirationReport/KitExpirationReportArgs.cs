/*
 * Holds the optional expiration date range for the kit expiration report, with each bound tagged
 * as a date field and given its display label.
 */
using System;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;

namespace TorsaNia.Common.BLL.Reports.KitExpirationReport
{
    [CoverageExcludeAttribute]
    public class KitExpirationReportArgs
    {
        /// <summary>
        /// Both bounds are passed as is, null included, to the data layer's kit query.
        /// </summary>
        [PropertyDescription(LogicalFieldType = LogicalFieldType.Date, Label = "Expiration Date From")]
        public DateTime? ExpirationDateFrom { get; set; }

        [PropertyDescription(LogicalFieldType = LogicalFieldType.Date, Label = "Expiration Date To")]
        public DateTime? ExpirationDateTo { get; set; }
    }
}
