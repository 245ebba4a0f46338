/*
 * Paged search arguments for clinical codes. DefaultSortOrder picks one string sort column based
 * on SearchField. InternalValidate adds a minimum-length rule for SearchText on top of the base
 * class checks, and the result is decided by the shared ValidationErrors count.
 */
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen]
    public class ClinicalCodeSearchArgs : PagedSearchArgsBase
    {
        /// <summary>
        /// This returns the fixed id column name used as the unique field for paging.
        /// </summary>
        public override string UniqueField
        {
            get { return "CLINICAL_CODE_ID"; }
        }

        /// <summary>
        /// A new SortFields is built on every read, with exactly one column. For example,
        /// SearchField Code sorts by CODE.
        /// </summary>
        protected override SortFields DefaultSortOrder
        {
            get
            {
                var sortFields = new SortFields();
                switch (SearchField)
                {
                    case ClinicalCodeSearchField.Description:
                        sortFields.Fields.Add(new StringSortField("DESCRIPTION"));
                        break;
                    case ClinicalCodeSearchField.ShortDescription:
                        sortFields.Fields.Add(new StringSortField("SHORT_DESCRIPTION"));
                        break;
                    case ClinicalCodeSearchField.InputCode:
                        sortFields.Fields.Add(new StringSortField("INPUT_CODE"));
                        break;
                    case ClinicalCodeSearchField.Code:
                        sortFields.Fields.Add(new StringSortField("CODE"));
                        break;
                    // Any value not listed above sorts by SHORT_DESCRIPTION, the same column as
                    // the ShortDescription case.
                    default:
                        sortFields.Fields.Add(new StringSortField("SHORT_DESCRIPTION"));
                        break;
                }
                return sortFields;
            }
        }

        [PropertyDescription(Label = "Search Text", Hint = "Search Text", Required = true)]
        public string SearchText { get; set; }

        /// <summary>
        /// SearchField is non-nullable, so an unset value takes the enum's default. That value then
        /// selects its matching column or the fallback.
        /// </summary>
        [PropertyDescription(Label = "Search Field", Hint = "Search Field")]
        public ClinicalCodeSearchField SearchField { get; set; }

        /// <summary>
        /// CodeType is nullable, so an omitted code type is null rather than the enum's first
        /// member.
        /// </summary>
        [PropertyDescription(Label = "Code Type", Hint = "Code Type", Required = true)]
        public ClinicalCodeSearchType? CodeType { get; set; }

        protected override bool InternalValidate()
        {
            // Base rules run first and may add errors. Their return value is ignored because
            // validity is recomputed from the shared error count below.
            base.InternalValidate();

            // Null or empty text skips this check. Otherwise one or two characters fail: "ab" is
            // rejected and "abc" passes.
            if (!string.IsNullOrEmpty(SearchText) && SearchText.Length < 3)
            {
                ValidationErrors.Add(
                    new PropertyValidationError("Search Text must be at least two characters.", "SearchText"));
            }
            // The arguments are valid only if neither the base class nor this method recorded an
            // error.
            return ValidationErrors.Count == 0;
        }
    }
}
