/*
 * Defines the paged search input for the allergy finder: an optional allergy type and a
 * description term. Rows are keyed by the view's Id and sorted by description, ascending, by
 * default. InternalValidate adds its own rules after the base checks and collects every failure
 * before returning.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.Allergy
{
    [TypeScriptCodeGen]
    public class AllergyFinderViewSearchArgs : PagedSearchArgsBase
    {        
        [PropertyDescription(Label = "Allergy Type")]
        public AllergyType? Type { get; set; }
        
        [PropertyDescription(Label = "Description", MaxLength = 30)]
        public string Description { get; set; }        

        public override string UniqueField => AllergyFinderView.OtherPropertyNames.Id;

        protected override SortFields DefaultSortOrder
            => new SortFields(new SortField(AllergyFinderView.OtherPropertyNames.Description) { SortDirection = SortDirection.Asc });

        protected override bool InternalValidate()
        {
            base.InternalValidate();
            // The term must be at least three characters long: null, "" and "ab" add the error,
            // while "abc" passes. IsNullOrEmpty also keeps the Length read away from null.
            if (string.IsNullOrEmpty(Description) || Description.Length < 3)
            {
                ValidationErrors.Add(
                    new PropertyValidationError("Description must be longer than 2 characters", AllergyFinderView.OtherPropertyNames.Description));
            }
            // A null Type passes both type checks, so the type can be left open. Only
            // NoKnownAllergies and Custom are refused, each with its own error.
            if (Type == AllergyType.NoKnownAllergies)
            {
                ValidationErrors.Add(
                        new PropertyValidationError("Allergy Type cannot be 'No Known Allergies'", AllergyFinderView.OtherPropertyNames.AllergyType));
            }
            if (Type == AllergyType.Custom)
            {
                ValidationErrors.Add(
                        new PropertyValidationError("Allergy Type cannot be 'Custom'", AllergyFinderView.OtherPropertyNames.AllergyType));
            }
            return ValidationErrors.Count == 0;
        }

    }
}
