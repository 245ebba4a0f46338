/*
 * A patient-workplace page that lists a patient's guarantors under a title and a New Guarantor
 * button. The grid's selected row and page index are read from and written to
 * PatientWorkPlaceStateSvc.GuarantorListState rather than kept in the component. This lets the
 * list come back in the same position when it is rendered again. On startup it records the active
 * panel and the patient id, then loads a preference that decides whether the add button is
 * enabled.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Guarantor;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Guarantor;

[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/Guarantors")]
public class PatientWPGuarantors : PatientWorkPlaceComponentBase
{
    private GuarantorList listRef;
    /// <summary>
    /// This starts out false, so New Guarantor stays disabled until the preference check in
    /// OnInitializedAsync sets it.
    /// </summary>
    private bool canAdd;

    [Inject]
    private PatientWorkPlaceStateSvc StateSvc { get; set; }
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Parameter] public int PatientId { get; set; }
    public int ActivePageIndex { get => StateSvc.GuarantorListState.GridPage; set => StateSvc.GuarantorListState.GridPage = value; }
    /// <summary>
    /// The getter returns null if the state service or its list state is missing. The setter does
    /// not guard against either.
    /// </summary>
    GuarantorModel SelectedGuarantor { get => StateSvc?.GuarantorListState?.SelectedItem; set => StateSvc.GuarantorListState.SelectedItem = value; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Guarantors");
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n\r\n");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "patient-wp-list-layout");

        builder.OpenComponent<CommandContainer>(5);
        builder.AddComponentParameter(6, "CssClass", "my-1");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(commands =>
        {
            commands.OpenComponent<DxButton>(8);
            commands.AddComponentParameter(9, "Text", "New Guarantor");
            // listRef comes from the reference capture on the GuarantorList. The button only asks
            // that list to begin a new entry.
            commands.AddComponentParameter(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => listRef.DoNew()));
            commands.AddComponentParameter(11, "Enabled", canAdd);
            commands.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(12, "\r\n    ");

        builder.OpenComponent<GuarantorList>(13);
        builder.AddComponentParameter(14, "PatientId", PatientId);
        builder.AddComponentParameter(15, "SelectedItem", SelectedGuarantor);
        // Selection changes coming from the list are written back to the shared state, which
        // together with the line above makes a hand-written two-way binding.
        builder.AddComponentParameter(16, "SelectedItemChanged", EventCallback.Factory.Create<GuarantorModel>(this, value => { SelectedGuarantor = value; }));
        builder.AddComponentParameter(17, "GridPageIndex", ActivePageIndex);
        // A page change is stored the same way, so the grid page index persists in the state
        // service.
        builder.AddComponentParameter(18, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => { ActivePageIndex = value; }));
        builder.AddComponentReferenceCapture(19, component => listRef = (GuarantorList)component);
        builder.CloseComponent();

        builder.CloseElement();
    }

    protected override async Task OnInitializedAsync()
    {
        // All startup work runs inside ProcessingSvc.ShowAndInvoke, which wraps the preference
        // lookup below.
        await base.ProcessingSvc.ShowAndInvoke(async () =>
        {
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Guarantors);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);

            // The cached repository is cast to IPrefRepo to call Get. The awaited call yields an
            // object whose Result holds the preferences.
            var Prefs = (await ((IPrefRepo)PrefRepo).Get(PrefName.PatientGuarantorAdd)).Result;
            // When initialization finishes, the component re-renders and the button's Enabled
            // parameter picks up this value.
            canAdd = Prefs.GetAccessPref(PrefName.PatientGuarantorAdd);
        });
    }
}
