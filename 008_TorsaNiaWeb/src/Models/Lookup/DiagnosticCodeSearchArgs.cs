/*
 * Paged search arguments for diagnostic codes. DefaultSortOrder maps SearchField to one string
 * sort column and throws for any value it does not list. InternalValidate applies a minimum length
 * to SearchText, and the result is decided by the ValidationErrors count.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class DiagnosticCodeSearchArgs : PagedSearchArgsBase
    {
        public override string UniqueField
        {
            // This returns the fixed id column name used as the unique field for paging.
            get { return "DIAGNOSTIC_CODE_ID"; }
        }

        protected override SortFields DefaultSortOrder
        {
            get
            {
                var sortFields = new SortFields();
                // Each read builds a new SortFields with one column. For example, ShortDescription
                // sorts by SHORT_DESCRIPTION.
                switch (SearchField)
                {
                    case DiagnosticCodeSearchField.Description:
                        sortFields.Fields.Add(new StringSortField("DESCRIPTION"));
                        break;
                    case DiagnosticCodeSearchField.ShortDescription:
                        sortFields.Fields.Add(new StringSortField("SHORT_DESCRIPTION"));
                        break;
                    case DiagnosticCodeSearchField.Code:
                        sortFields.Fields.Add(new StringSortField("CODE"));
                        break;
					// An unlisted value throws instead of falling back to a default column, so
					// reading the sort order fails for it.
					default:
                        throw new DravivelException(string.Format("Unexpected DiagnosticCodSearchField: {0}", SearchField));
                }
                return sortFields;
            }
        }

        protected override bool InternalValidate()
        {
            // Null or empty text passes. Otherwise "ab" fails and "abc" passes.
            if (!string.IsNullOrEmpty(SearchText) && SearchText.Length < 3)
            {
                ValidationErrors.Add(
                    new PropertyValidationError("Search Text must be at least two characters.", "SearchText"));
            }
            // The arguments are valid only when ValidationErrors is empty, including any errors
            // added earlier.
            return ValidationErrors.Count == 0;
        }

        [PropertyDescription(Label = "Search Text", Hint = "Search Text", Required = true)]
        public string SearchText { get; set; }

        /// <summary>
        /// An unset SearchField takes the enum's default, and DefaultSortOrder throws unless that
        /// value is Description, ShortDescription or Code.
        /// </summary>
        [PropertyDescription(Label = "Search Field", Hint = "Search Field")]
        public DiagnosticCodeSearchField SearchField { get; set; }

        /// <summary>
        /// CodeType is nullable, so leaving it out gives null.
        /// </summary>
        [PropertyDescription(Label = "Code Type", Hint = "Code Type")]
        public DiagnosticCodeType? CodeType { get; set; }
    }
}
