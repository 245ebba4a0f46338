/*
 * Paged search arguments for outside providers, sorted by group name by default. InternalValidate
 * requires a specialty id or at least one non-empty name field, using MeetsCriteria for the name
 * test.
 */
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Lookup
{
    [TypeScriptCodeGen()]
    public class OutsideProviderSearchArgs : PagedSearchArgsBase
    {
        /// <summary>
        /// Only null and empty strings fail this test, so whitespace-only text counts as given.
        /// </summary>
        private bool MeetsCriteria(string arg)
        {
            return !string.IsNullOrEmpty(arg);
        }

        protected override bool InternalValidate()
        {
            // The three name fields are gathered into one list so a single Any call can test them
            // together.
            var args = new List<string>{FirstName, LastName, GroupName};
            // This fails only when the specialty and all three names are missing. For example,
            // LastName "X" alone passes, and so does ProviderSpecialtyId 5 with no names.
            if (!ProviderSpecialtyId.HasValue && !args.Any(MeetsCriteria))
            {
                // This is a general error rather than a property error, because no single field is
                // at fault.
                ValidationErrors.Add(new BaseValidationError("Please specify a name or specialty."));
            }

            // The arguments are valid only when ValidationErrors holds no entries.
            return ValidationErrors.Count == 0;
        }

        public override string UniqueField
        {
            get { return "OUTSIDE_PROVIDER_ID"; }
        }

        protected override SortFields DefaultSortOrder
        {
            get
            {
                // The default sort is always GROUP_NAME, regardless of which fields were searched.
                return new SortFields { Fields = { new StringSortField("GROUP_NAME") } };
            }
        }

        [PropertyDescription(Label = "Last Name")]
        public string LastName { get; set; }

        [PropertyDescription(Label = "First Name")]
        public string FirstName { get; set; }

        [PropertyDescription(Label = "Group Name")]
        public string GroupName { get; set; }

        [PropertyDescription(Label = "Specialty")]
        public int? ProviderSpecialtyId { get; set; }

        /// <summary>
        /// PreferredOnly and ActiveOnly are plain bools, so each is false when left out.
        /// </summary>
        [PropertyDescription(Label = "Preferred Only")]
        public bool PreferredOnly { get; set; }

        [PropertyDescription(Label = "Active Only")]
        public bool ActiveOnly { get; set; }
    }
}
