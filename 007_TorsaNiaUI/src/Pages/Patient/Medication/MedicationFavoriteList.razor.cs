/*
 * Loads the medication favorites once, sorted by description, and keeps a filtered view of them
 * that the grid shows. A preference and the Context parameter decide which favorites are fetched.
 * When the parent passes new FilterText, SetParametersAsync refilters the loaded list in memory
 * before the base call, so typing never refetches. If the text arrives before loading finishes,
 * only the value is stored, and OnInitializedAsync applies it once the list is there.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Medication
{
    public partial class MedicationFavoriteList : CyvirenComponentBase
    {
        public enum MedicationFavoriteListContext
        {
            ManageFavorites,
            PrescriptionFinder
        }

        private List<MedicationFavoriteModel> medicationFavorites;
        // filteredList is bound to the Grid.  
        // It's used so that the full medicationFavorites list doesn't have to be re-fetched from the
        // data store every time the user searches
        private List<MedicationFavoriteModel> filteredList;
        private bool initialized = false;
        private bool medFavInstitutionalAdmin = false;

        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        [Inject] private IMedicationFavoriteRepo MedFavRepo { get; set; }

        [Parameter] public string FilterText { get; set; }

        [Parameter] public EventCallback<MedicationFavoriteModel> MedSelected { get; set; }

        [Parameter]
        public MedicationFavoriteListContext Context { get; set; } = MedicationFavoriteListContext.ManageFavorites;

        private Type ModelType => typeof(MedicationFavoriteModel);


        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var prefs = (await PrefRepo.Get(PrefName.MedicationFavoriteInstitutionalAdmin)).Result;
                medFavInstitutionalAdmin = prefs.GetBoolPref(PrefName.MedicationFavoriteInstitutionalAdmin);

                // The wider user-plus-institution set is fetched only when the admin preference is
                // on and the context is ManageFavorites; PrescriptionFinder always gets the
                // accessible set, even for an admin.
                var result = medFavInstitutionalAdmin && Context == MedicationFavoriteListContext.ManageFavorites ?
                    await MedFavRepo.GetAllUserAndInst() : await MedFavRepo.GetAccessible();

                medicationFavorites = result.Result.OrderBy(x => x.Description).ToList();
                // A null or empty filter shows the full list as the same instance. Otherwise the
                // match is a case-insensitive substring test made by uppercasing both sides, so
                // "amox" matches "Amoxicillin 500mg".
                if (FilterText.IsNullOrEmpty())
                    filteredList = medicationFavorites;
                else
                    filteredList = medicationFavorites.FindAll(x => x.Description.ToUpper().Contains(FilterText.ToUpper()));
            });
            // Set only after the awaited load inside ShowAndInvoke has returned.
            initialized = true;
        }

        public override Task SetParametersAsync(ParameterView parameters)
        {
            foreach (var parameter in parameters)
            {
                // Comparing with the current value skips refiltering when the parent re-renders
                // with unchanged text.
                if (parameter.Name == nameof(FilterText) && FilterText != (string)parameter.Value)
                {
                    FilterText = (string)parameter.Value;
                    // Favorites are still null until OnInitializedAsync has loaded them.
                    if (medicationFavorites != null)
                    {
                        filteredList = FilterText.IsNullOrEmpty() ?
                            medicationFavorites : medicationFavorites.FindAll(x => x.Description.ToUpper().Contains(FilterText.ToUpper()));
                    }
                }
            }

            return base.SetParametersAsync(parameters);
        }


    }
}
