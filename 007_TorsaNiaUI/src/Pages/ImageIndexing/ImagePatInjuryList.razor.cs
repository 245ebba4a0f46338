/*
 * Loads the patient's injuries through the injury finder repository inside the processing
 * service's wrapper. When a PatientInjuryId is passed and nothing is selected yet, it selects the
 * matching row, moves the grid to that row's page and raises SelectedItemChanged.
 */
using System.Text.Json;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.ImageIndexing;

public partial class ImagePatInjuryList : ImageAssignmentGridListBase<PatientInjuryFinderViewModel>
{
    [Parameter] public int? PatientInjuryId { get; set; }
    [Inject] private IPatientInjuryFinderViewRepo PatientInjuryFinderViewRepo { get; set; } = null!;

    protected override async Task LoadData()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            Loading = true;
            var searchArgs = new PatientInjuryFinderViewSearchArgsModel { PatientId = PatientId };
            var result = await PatientInjuryFinderViewRepo.Search(searchArgs);
            // A failed search gives an empty list instead of leaving earlier items.
            Items = result.Success
                ? result.Result.ToList()
                : [];
            // Preselection happens only while SelectedItem is null, so later reloads do not
            // replace a selection.
            if (SelectedItem == null && PatientInjuryId.HasValue)
            {
                // If the id is not in the list, Find gives null and SelectedItemChanged is raised
                // with null.
                SelectedItem = Items.Find(x => x.PatientInjuryId == PatientInjuryId);
                // The page index uses the same match as Find, so the grid opens on the page that
                // holds the preselected row.
                var pagingResult =
                    PagingHelper.CalcPageIndexAndSelection<PatientInjuryFinderViewModel>(Items,
                        l => l?.PatientInjuryId == PatientInjuryId, 3);
                GridPageIndex = pagingResult.PageIndex;
                await SelectedItemChanged.InvokeAsync(SelectedItem);
            }

            Loading = false;
        });
        StateHasChanged();
    }
}
