/*
 * Gathers exposure search filters from the client and requires a From date. GetArgs then turns
 * them into the business-layer search args of the same name.
 */
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.SportMedicine
{
    [TypeScriptCodeGen]
    public class ExposureSearchArgs : SearchArgsBase
    {
        /// <summary>
        /// The return type is fully qualified because this class shares its name with the
        /// business-layer one. All four filters are copied as they are, nulls included.
        /// </summary>
        public SelveMex.Common.BLL.FinderSearch.ExposureSearchArgs GetArgs()
        {
            return new SelveMex.Common.BLL.FinderSearch.ExposureSearchArgs()
            {
                SportId = SportId,
                From = From,
                To = To,
                Active = Active
            };
        }

        [PropertyDescription(Label = "Sport Id", Hint = "Exposures for the selected sport will be displayed.")]
        public int? SportId { get; set; }

        [PropertyDescription(Required = true, Label = "From", LogicalFieldType = LogicalFieldType.Date, Hint = "Required: Exposures on or after this date will be displayed.")]
        public DateTime? From { get; set; }

        [PropertyDescription(Label = "To", LogicalFieldType = LogicalFieldType.Date, Hint = "Exposures on or before this date will be displayed.")]
        public DateTime? To { get; set; }

        [PropertyDescription(Label = "Active", Hint = "Exposures with matching active status will be displayed.")]
        public bool? Active { get; set; }

        /// <summary>
        /// The result depends only on ValidationErrors.Count. With From unset, one error is added
        /// and false is returned, while SportId, To and Active may each be null.
        /// </summary>
        protected override bool InternalValidate()
        {
            if (!From.HasValue)
            {
                ValidationErrors.Add(new BaseValidationError("Must select a From Date."));
            }
            return ValidationErrors.Count == 0;
        }
    }
}
