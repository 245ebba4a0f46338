/*
 * A routed patient-workplace page that lists a patient's health resources; a second route also
 * carries a HealthResourceId, which is passed to the list as its selected id. It renders a title,
 * a toolbar whose Add button calls DoNew on the child HealthResourceList through a captured
 * reference, and the list itself. A preference read during async initialization enables the Add
 * button. The selected item and the grid page live in
 * PatientWorkPlaceStateSvc.HealthResourceListState, so this page only proxies them.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.HealthResource;

[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/healthresources")]
[Route("/patient/{PatientId:int}/healthresources/{HealthResourceId:int}")]
public class PatientWPHealthResources : PatientWorkPlaceComponentBase {
    /// <summary>
    /// Stays false until OnInitializedAsync reads the preference, so the Add button first renders
    /// disabled.
    /// </summary>
    private bool canAdd;
    /// <summary>
    /// Filled by the reference capture when the list renders; the Add button's click handler relies
    /// on it.
    /// </summary>
    private HealthResourceList listRef;

    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Health Resources");
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "patient-wp-list-layout");

        builder.OpenComponent<DxToolbar>(4);
        builder.AddComponentParameter(5, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
        builder.AddComponentParameter(6, "SizeMode", (SizeMode?)SizeMode.Medium);
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(toolbar => {
            toolbar.OpenComponent<DxToolbarItem>(8);
            toolbar.AddComponentParameter(9, "Text", "Add Health Resource");
            // Starts creation inside the child list rather than on this page.
            toolbar.AddComponentParameter(10, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => listRef.DoNew()));
            toolbar.AddComponentParameter(11, "CssClass", "w-100");
            toolbar.AddComponentParameter(12, "IconCssClass", "oi oi-plus");
            toolbar.AddComponentParameter(13, "ToolTip", "Add a Patient Health Resource");
            toolbar.AddComponentParameter(14, "RenderStyle", ButtonRenderStyle.Primary);
            toolbar.AddComponentParameter(15, "Enabled", canAdd);
            toolbar.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<HealthResourceList>(16);
        builder.AddComponentParameter(17, "PatientId", (int?)PatientId);
        builder.AddComponentParameter(18, "SelectedId", HealthResourceId);
        builder.AddComponentParameter(19, "SelectedItem", SelectedResource);
        // The two-way binding writes the chosen item straight into the shared list state through
        // SelectedResource.
        builder.AddComponentParameter(20, "SelectedItemChanged",
            EventCallback.Factory.Create<Code.Data.Encounter.PatientHealth.EncounterPatientHealthViewModel>(this, value => SelectedResource = value));
        builder.AddComponentParameter(21, "GridPageIndex", ActivePageIndex);
        // Page changes in the grid are stored in the state service, so the page index outlasts
        // this component.
        builder.AddComponentParameter(22, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => ActivePageIndex = value));
        builder.AddComponentReferenceCapture(23, value => listRef = (HealthResourceList)value);
        builder.CloseComponent();

        builder.CloseElement();
    }

    /// <summary>
    /// Calls the base first, then tells the workplace state which panel and patient are active.
    /// </summary>
    protected override void OnInitialized() {
        base.OnInitialized();
        PatientWorkPlaceStateSvc.SetPanelId(Code.PatientWorkPlace.PatientWorkPlacePanelId.HealthResources);
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);
    }

    protected override async Task OnInitializedAsync() {
        // Fetches the preference dictionary for the add preference and reads its boolean value to
        // set canAdd.
        PrefDictionary prefs = (await PrefRepo.Get(PrefName.EncounterPatientHealthResourceAdd)).Result;
        canAdd = prefs.GetBoolPref(PrefName.EncounterPatientHealthResourceAdd);
    }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    [Parameter]
    public int PatientId { get; set; }
    [Parameter]
    public int? HealthResourceId { get; set; }

    /// <summary>
    /// Proxies the grid page to the shared HealthResourceListState; this page keeps no copy of its
    /// own.
    /// </summary>
    private int ActivePageIndex {
        get => PatientWorkPlaceStateSvc.HealthResourceListState.GridPage;
        set => PatientWorkPlaceStateSvc.HealthResourceListState.GridPage = value;
    }

    /// <summary>
    /// Proxies the selected item to the same shared list state, typed as
    /// EncounterPatientHealthViewModel.
    /// </summary>
    private Code.Data.Encounter.PatientHealth.EncounterPatientHealthViewModel SelectedResource {
        get => PatientWorkPlaceStateSvc.HealthResourceListState.SelectedItem;
        set => PatientWorkPlaceStateSvc.HealthResourceListState.SelectedItem = value;
    }
}
