/*
 * Blazor page that lists a patient's encounters inside the patient workplace layout. It shows a
 * title, a toolbar with two create buttons and a label item, and an EncounterList grid. The grid's
 * selected row and page index are stored in the injected workplace state service rather than in
 * fields, so they outlast this component instance for as long as that service does. Initialization
 * marks the Encounters panel and patient as current, then reads the EncounterAdd access preference
 * that enables both create buttons. The page also acts as the label data provider, supplying
 * encounter or patient ids to the label item.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Label;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Encounter;

[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/encounters")]
public class PatientWPEncounterList : PatientWorkPlaceComponentBase, ILabelDataProvider
{
    [Parameter] public int PatientId { get; set; }
    [Inject] private IEncountersSvc EncountersSvc { get; set; } = default!;
    [Inject] private PatientWorkPlaceStateSvc StateSvc { get; set; } = default!;
    [Inject] private ICachedPrefRepo PrefRepo { get; set; } = default!;

    /// <summary>
    /// Reads and writes go straight to the state service's encounter list state, which is how the
    /// grid returns to the same page when the page is reopened.
    /// </summary>
    public int ActivePageIndex
    {
        get => StateSvc.EncounterListState.GridPage;
        set => StateSvc.EncounterListState.GridPage = value;
    }

    private EncounterFinderViewModel? SelectedEncounter
    {
        // The getter tolerates a missing state service or list state and yields null, meaning no
        // selection.
        get => StateSvc?.EncounterListState?.SelectedItem;
        set => StateSvc.EncounterListState.SelectedItem = value;
    }

    /// <summary>
    /// Stays false until OnInitializedAsync loads the preference, so both create buttons render
    /// disabled until then.
    /// </summary>
    private bool canAdd;

    /// <summary>
    /// Sequence numbers are fixed literals that the renderer uses for diffing; any added node needs
    /// its own unique number and must not reuse one.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Encounters");
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n\r\n");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "patient-wp-list-layout");

        builder.OpenComponent<PatientWPToolbar>(5);
        // The toolbar content lambda continues the same numbering (7 to 20) as the outer builder.
        builder.AddAttribute(6, "ChildContent", (RenderFragment)(toolbar =>
        {
            toolbar.OpenComponent<DxToolbarItem>(7);
            toolbar.AddComponentParameter(8, "Text", "New Encounter");
            toolbar.AddComponentParameter(9, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, NewEncounter));
            toolbar.AddComponentParameter(10, "Enabled", canAdd);
            toolbar.AddComponentParameter(11, "RenderStyle", ButtonRenderStyle.Primary);
            toolbar.CloseComponent();
            toolbar.AddMarkupContent(12, "\r\n        ");

            toolbar.OpenComponent<DxToolbarItem>(13);
            toolbar.AddComponentParameter(14, "Text", "New Phone/Email Encounter");
            toolbar.AddComponentParameter(15, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, NewPhoneEmailEncounter));
            toolbar.AddComponentParameter(16, "Enabled", canAdd);
            toolbar.AddComponentParameter(17, "RenderStyle", ButtonRenderStyle.Secondary);
            toolbar.CloseComponent();
            toolbar.AddMarkupContent(18, "\r\n        ");

            toolbar.OpenComponent<LabelToolbarItem>(19);
            // Passes this component so the label item can query LabelTypes and GetSourceDataId.
            toolbar.AddComponentParameter(20, "DataProvider", (ILabelDataProvider)this);
            toolbar.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(21, "\r\n    ");

        builder.OpenComponent<EncounterList>(22);
        builder.AddComponentParameter(23, "PatientId", PatientId);
        // The selection and page index are bound two ways: the grid reports changes through these
        // callbacks, which write them into the state service, and the next render passes them back
        // down.
        builder.AddComponentParameter(24, "SelectedItem", SelectedEncounter);
        builder.AddComponentParameter(25, "SelectedItemChanged",
            EventCallback.Factory.Create<EncounterFinderViewModel>(this, value => SelectedEncounter = value));
        builder.AddComponentParameter(26, "GridPageIndex", ActivePageIndex);
        builder.AddComponentParameter(27, "GridPageIndexChanged",
            EventCallback.Factory.Create<int>(this, value => ActivePageIndex = value));
        builder.CloseComponent();

        builder.CloseElement();
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // The panel and patient are set first, before the preference is awaited.
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Encounters);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);

            var prefDictionaryResult = await PrefRepo.Get(PrefName.EncounterAdd);

            var prefDictionary = prefDictionaryResult.Result;

            // The preference value replaces the default false, and the render that follows enables
            // the buttons.
            canAdd = prefDictionary.GetAccessPref(PrefName.EncounterAdd);
        });
    }

    private Task NewEncounter()
    {
        // Unlike the phone/email action, this call is not wrapped in ShowAndInvoke.
        return EncountersSvc.NewEncounter(PatientId);
    }

    private async Task NewPhoneEmailEncounter()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>

        {
            await EncountersSvc.NewPhoneEmailEncounter(PatientId);
        });
    }

    /// <summary>
    /// Builds a new list on every read.
    /// </summary>
    public List<LabelType> LabelTypes => new()
    {
        LabelType.Encounter,
        LabelType.Patient
    };

    /// <summary>
    /// For Encounter the result is null when no row is selected; for Patient it is the route id;
    /// any other label type gives null.
    /// </summary>
    public int? GetSourceDataId(LabelType labelType)
    {
        return labelType switch
        {
            LabelType.Encounter => SelectedEncounter?.EncounterId,
            LabelType.Patient => PatientId,
            _ => null
        };
    }
}
