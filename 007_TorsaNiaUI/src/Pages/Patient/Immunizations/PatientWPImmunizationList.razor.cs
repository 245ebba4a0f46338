/*
 * A routed Blazor page that shows a patient's immunization records. Its render tree is built by
 * hand: a page title, a toolbar of add buttons, and a splitter holding the info list and a
 * collapsible vaccine-series pane. On initialization it registers the panel and patient with the
 * shared workplace state, then reads a preference that decides whether the add buttons are
 * enabled. Each add handler calls the helper service and, when an object id comes back, reloads
 * the captured info list with an id built from the list type and that object id. The selected item
 * lives in the shared workplace state rather than in this component.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using DevExpress.Blazor;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Code.Immunization;
using TorsaNia.UI.Code.Data.Immunization;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;

namespace TorsaNia.UI.Pages.Patient.Immunizations;

/// <summary>
/// The second route fills ImmunizationId from the URL. The first route leaves it null.
/// </summary>
[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/immunizations")]
[Route("/patient/{PatientId:int}/immunizations/{ImmunizationId:int}")]
public class PatientWPImmunizationList : PatientWorkPlaceComponentBase
{
    /// <summary>
    /// Stays false until OnInitializedAsync reads the preference, so every add item renders
    /// disabled at first.
    /// </summary>
    private bool canAdd;

    [Inject] private ImmunizationListSvc HelperSvc { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    [Parameter] public int PatientId { get; set; } // Route parameter
    [Parameter] public int? ImmunizationId { get; set; } // Route parameter

    /// <summary>
    /// The "Add Vaccine Series" button flips this flag and the series pane's DoClose callback
    /// clears it. Its negation drives the second pane's Collapsed parameter.
    /// </summary>
    private bool showDrawer;
    /// <summary>
    /// Set by the reference capture in RenderInfoPane, so it is null until the info pane has
    /// rendered once. Add, AddTBInfo and OnSave all call LoadData on it.
    /// </summary>
    private PatientImmInfoList infoList;

    /// <summary>
    /// Reads and writes go through PatientWorkPlaceStateSvc.ImmunizationListState, so the selection
    /// is shared state.
    /// </summary>
    private ImmListItemModel SelectedImm
    {
        get => PatientWorkPlaceStateSvc.ImmunizationListState.SelectedItem;
        set
        {
            PatientWorkPlaceStateSvc.ImmunizationListState.SelectedItem = value;
            // Only vaccine items carry a route id, so selecting any other type leaves
            // ImmunizationId at its last value.
            if (value?.ImmListType == ImmListType.Vaccine)
            {
                ImmunizationId = value.ObjectId;
            }
            // The clear happens only once parameters have been set, so a selection made while
            // parameters are still being applied leaves TaskId as it is.
            if (ParametersSet)
            {
                TaskId = null;
            }
        }
    }

    /// <summary>
    /// Sequence numbers are fixed literals, so Blazor's diff can match the title, toolbar and
    /// splitter across renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Immunizations");
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "patient-wp-list-layout");

        builder.OpenComponent<DxToolbar>(4);
        builder.AddComponentParameter(5, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
        builder.AddComponentParameter(6, "SizeMode", SizeMode.Medium);
        builder.AddComponentParameter(7, "DropDownDisplayMode", DropDownDisplayMode.Auto);
        // The toolbar's Items is passed as a RenderFragment, so RenderToolbarItems runs inside the
        // toolbar when it renders its children.
        builder.AddAttribute(8, "Items", (RenderFragment)RenderToolbarItems);
        builder.CloseComponent();

        builder.OpenComponent<Telerik.Blazor.Components.TelerikSplitter>(9);
        builder.AddAttribute(10, "SplitterPanes", (RenderFragment)RenderSplitterPanes);
        builder.CloseComponent();

        builder.CloseElement();
    }

    private void RenderToolbarItems(RenderTreeBuilder builder)
    {
        RenderToolbarItem(builder, 0, "Add Vaccination", "Add Vaccination", "hi hi-immu",
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => Add(ImmListType.Vaccine)));
        // This item adds nothing itself. It only toggles showDrawer, which opens or collapses the
        // series pane.
        RenderToolbarItem(builder, 1, "Add Vaccine Series", "Add Vaccine Series", "hi hi-vaccine-series",
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => { showDrawer = !showDrawer; }));
        RenderToolbarItem(builder, 2, "Add Titer", "Add Titer", "hi hi-virus-tube",
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => Add(ImmListType.Titer)));
        RenderToolbarItem(builder, 3, "Add Disease Incidence", "Add Disease Incidence", "hi hi-disease",
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => Add(ImmListType.DiseaseIncidence)));
        RenderToolbarItem(builder, 4, "Add Exemption", "Add Exemption", "oi oi-ban",
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => Add(ImmListType.Exemption)));
        RenderToolbarItem(builder, 5, "Add Exposure", "Add Exposure", "hi hi-expectorate",
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => Add(ImmListType.Exposure)));

        // The TB Info item has no Click handler. Its children from RenderTBInfoItems are the
        // actions, and it uses canAdd for Enabled like the others.
        builder.OpenComponent<DxToolbarItem>(6);
        builder.AddComponentParameter(7, "Text", "Add TB Info");
        builder.AddComponentParameter(8, "Tooltip", "Add Tuberculosis Information");
        builder.AddComponentParameter(9, "IconCssClass", "hi hi-tb");
        builder.AddComponentParameter(10, "Enabled", canAdd);
        builder.AddAttribute(11, "Items", (RenderFragment)RenderTBInfoItems);
        builder.CloseComponent();
    }

    private void RenderTBInfoItems(RenderTreeBuilder builder)
    {
        RenderToolbarItem(builder, 0, "Chest X-ray", "Add Chest X-ray", null,
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => AddTBInfo(ImmTbInfoType.ChestXray)));
        RenderToolbarItem(builder, 1, "INH Treatment", "Add INH Treatment", null,
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => AddTBInfo(ImmTbInfoType.INH)));
        RenderToolbarItem(builder, 2, "PPD", "Add PPD", null,
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => AddTBInfo(ImmTbInfoType.PPD)));
        RenderToolbarItem(builder, 3, "QFT-G", "Add QFT-G", null,
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => AddTBInfo(ImmTbInfoType.QFTG)));
        RenderToolbarItem(builder, 4, "T-Spot", "Add T-Spot", null,
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => AddTBInfo(ImmTbInfoType.TSpot)));
        RenderToolbarItem(builder, 5, "Treatment", "Add Treatment", null,
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => AddTBInfo(ImmTbInfoType.Treatment)));
        RenderToolbarItem(builder, 6, "MTB/RIF", "Add MTB/RIF", null,
            EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => AddTBInfo(ImmTbInfoType.MTBRIF)));
    }

    /// <summary>
    /// Each call is wrapped in a region at the given sequence, so the inner sequence numbers 0–5
    /// can repeat across calls without clashing in the diff.
    /// </summary>
    private void RenderToolbarItem(RenderTreeBuilder builder, int sequence, string text, string tooltip, string iconCssClass,
        EventCallback<ToolbarItemClickEventArgs> click)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxToolbarItem>(0);
        builder.AddComponentParameter(1, "Text", text);
        builder.AddComponentParameter(2, "Tooltip", tooltip);
        // TB sub-items pass a null icon, which leaves out the IconCssClass parameter entirely.
        if (iconCssClass != null)
        {
            builder.AddComponentParameter(3, "IconCssClass", iconCssClass);
        }
        builder.AddComponentParameter(4, "Enabled", canAdd);
        builder.AddComponentParameter(5, "Click", click);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void RenderSplitterPanes(RenderTreeBuilder builder)
    {
        builder.OpenComponent<Telerik.Blazor.Components.SplitterPane>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)RenderInfoPane);
        builder.CloseComponent();

        builder.OpenComponent<Telerik.Blazor.Components.SplitterPane>(2);
        // The series pane takes 30% of the width but never less than 400px, and it is collapsed
        // whenever showDrawer is false.
        builder.AddComponentParameter(3, "Size", "30%");
        builder.AddComponentParameter(4, "Min", "400px");
        builder.AddComponentParameter(5, "Collapsed", !showDrawer);
        builder.AddAttribute(6, "ChildContent", (RenderFragment)RenderSeriesPane);
        builder.CloseComponent();
    }

    private void RenderInfoPane(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "phs-group dxbl-group");
        builder.AddMarkupContent(2, "<div class=\"phs-group-header dxbl-group-header\" style=\"font-weight: 500\">Immunization Info</div>");
        builder.OpenComponent<PatientImmInfoList>(3);
        builder.AddComponentParameter(4, "PatientId", (int?)PatientId);
        builder.AddComponentParameter(5, "SelectedItem", SelectedImm);
        // The child reports selection changes here, and the SelectedImm setter stores them in
        // shared state and may update ImmunizationId and TaskId.
        builder.AddComponentParameter(6, "SelectedItemChanged",
            EventCallback.Factory.Create<ImmListItemModel>(this, value => { SelectedImm = value; }));
        builder.AddComponentReferenceCapture(7, component => { infoList = (PatientImmInfoList)component; });
        builder.CloseComponent();
        builder.CloseElement();
    }

    private void RenderSeriesPane(RenderTreeBuilder builder)
    {
        builder.OpenComponent<AddVaccSeriesList>(0);
        builder.AddComponentParameter(1, "PatientId", PatientId);
        // After the series pane saves, the info list reloads with a null id.
        builder.AddComponentParameter(2, "OnSave", EventCallback.Factory.Create(this, () => infoList.LoadData(null)));
        builder.AddComponentParameter(3, "DoClose", EventCallback.Factory.Create(this, () => { showDrawer = false; }));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        // The panel and patient are registered with the workplace state before the preference
        // lookup is awaited.
        PatientWorkPlaceStateSvc.SetPanelId(Code.PatientWorkPlace.PatientWorkPlacePanelId.Immunization);
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);

        // The lookup runs through ProcessingSvc.ShowAndInvoke instead of being awaited directly.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var dict = (await PrefRepo.Get(PrefName.PatientImmunizationAdd)).Result;

             // Once OnInitializedAsync finishes the component renders again, so the toolbar items
             // reflect this value.
             canAdd = dict.GetBoolPref(PrefName.PatientImmunizationAdd);
        });

    }
    private async Task Add(ImmListType type)
    {
        // When the service returns no value, the list is not reloaded.
        var objId = await HelperSvc.Add(type, PatientId);
        if (objId.HasValue)
        {
            await infoList.LoadData(ImmListItemModel.MakeUniqueId(type, objId));
        }
    }
    private async Task AddTBInfo(ImmTbInfoType type)
    {
        var objId = await HelperSvc.AddTBInfo(type, PatientId);
        if (objId.HasValue)
        {
            // TB entries of every sub-type are keyed under ImmListType.TBInfo. Only the object id
            // tells them apart.
            await infoList.LoadData(ImmListItemModel.MakeUniqueId(ImmListType.TBInfo, objId));
        }
    }
}
