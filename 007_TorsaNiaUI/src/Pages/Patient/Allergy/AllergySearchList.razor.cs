/*
 * Shows a searchable list of allergies whose results refresh as the user edits the search
 * arguments. Each change to SearchArgs raises PropertyChanged, which goes through the debouncer;
 * invalid arguments clear any earlier results, and valid ones query the repository and sort the
 * results by description. Allergy type choices are built once when the component initializes,
 * minus two excluded types and headed by an "All" entry. Dispose removes the PropertyChanged
 * handler that OnInitialized added.
 */
using System.ComponentModel;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Allergy;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Allergy;

public partial class AllergySearchList
{
    private readonly Debouncer debouncer = new();

    [Inject]
    private IAllergyFinderViewRepo AllergyFinderRepo { get; set; }

    [Parameter]
    public int SearchFieldColumnWidth { get; set; } = 12;

    [Parameter]
    public int PageSize { get; set; } = 10;

    [Parameter]
    public EventCallback<AllergyFinderViewModel> AllergyClicked { get; set; }

    private List<AllergyFinderViewModel> Allergies { get; set; } = new();
    private List<EnumData> AllergyTypes { get; set; }
    private bool Loading { get; set; } = true;
    private Type GridType => typeof(AllergyFinderViewModel);
    private AllergyFinderViewSearchArgsModel SearchArgs { get; set; } = new();

    private int pageIndex;

    protected override void OnInitialized()
    {
        ProcessingSvc.ShowAndInvoke(SetupAllergyTypes);
        SearchArgs.PropertyChanged += PropertyChanged;
    }

    protected override async Task OnParametersSetAsync()
    {
        // Loading starts true and is set to false before the await, so only the first parameter
        // set calls SelectByClassName.
        if(Loading)
        {
            Loading = false;

            await SelectByClassName("description");
        }
    }

    private void SetupAllergyTypes()
    {
        var types = EnumHelper.GetData<AllergyType>().Where(e =>
        {
            var val = (AllergyType)e.Id;

            return val != AllergyType.Custom && val != AllergyType.NoKnownAllergies;
        }).ToList();

        // Placed at index 0 so "All" heads the list, and its null Id differs from every real type
        // id.
        types.Insert(0, new EnumData() { Id = null, Description = "All" });

        AllergyTypes = types;
    }


    private void TriggerSearch()
    {
        debouncer.Trigger(() =>
        {
            if (!SearchArgs.Validate())
            {
                // Results are cleared and false is reported only when a search had succeeded
                // before, so repeated invalid edits send no further notifications.
                if (Searched)
                {
                    Allergies.Clear();
                    Searched = false;
                    _ = SearchedChanged.InvokeAsync(false);
                    StateHasChanged();
                }

                return;
            }

            ProcessingSvc.ShowAndInvoke(async () =>
            {
                var model = SearchArgs.CloneWithJson();

                var results = (await AllergyFinderRepo.Get(model)).Result;

                Allergies = results.OrderBy(a => a.Description).ToList();
                Searched = true;
                await SearchedChanged.InvokeAsync(true);
                // Paging goes back to the first page because the old index may be past the end of
                // the new results.
                pageIndex = 0;

                StateHasChanged();
            });
        }, 500);
    }

    private void PropertyChanged(object sender, PropertyChangedEventArgs e) => TriggerSearch();

    public void Dispose()
    {
        if (SearchArgs != null)
            SearchArgs.PropertyChanged -= PropertyChanged;
    }
}
