/*
 * A routed Blazor page that shows a patient's labs, with its markup built by hand in
 * BuildRenderTree. DevExpress tabs switch between an order grid with a toolbar and a results list
 * below it, and a discrete-value view. The grid page, the selected lab and the selected result are
 * kept in PatientWorkPlaceStateSvc.LabListState rather than in fields, and the child components'
 * change callbacks write back into that state. The page also acts as the label toolbar's
 * ILabelDataProvider, supplying the selected lab id or the patient id.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Label;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Lab;

/// <summary>
/// The second route preselects a lab, and with the first route LabId stays null until a lab is
/// picked in the grid.
/// </summary>
[Layout(typeof(PatientWorkPlace))]
[Route("/patient/{PatientId:int}/labs")]
[Route("/patient/{PatientId:int}/labs/{LabId:int}")]
public class PatientWPLabList : PatientWorkPlaceComponentBase, ILabelDataProvider
{
    private LabList? labList;

    [Parameter]
    public int PatientId { get; set; }

    [Parameter]
    public int? LabId { get; set; }

    /// <summary>
    /// Tab 0 is results by order and tab 1 is discrete values; unlike the other selections, this
    /// lives on the instance and starts at 0.
    /// </summary>
    private int ActiveTabIndex { get; set; }

    private int GridPage
    {
        get => PatientWorkPlaceStateSvc.LabListState.GridPage;
        set => PatientWorkPlaceStateSvc.LabListState.GridPage = value;
    }

    private LabFinderViewModel? SelectedLab
    {
        get => PatientWorkPlaceStateSvc.LabListState.SelectedItem;
        // Besides storing the selection, this copies its id into LabId, so the toolbar and grid
        // get it on the next render; a later parameter pass from the route can overwrite LabId
        // again.
        set
        {
            PatientWorkPlaceStateSvc.LabListState.SelectedItem = value;
            LabId = value?.LabId;

            // TaskId is cleared only once ParametersSet is true, so a selection that arrives
            // before that keeps the TaskId it came with.
            if (ParametersSet)
            {
                TaskId = null;
            }
        }
    }

    private LabResultModel? SelectedLabResult
    {
        get => PatientWorkPlaceStateSvc.LabListState.SelectedLabResult;
        set => PatientWorkPlaceStateSvc.LabListState.SelectedLabResult = value;
    }

    #region Rendering

    /// <summary>
    /// Sequence numbers are fixed literals, unique across both switch branches, because Blazor
    /// diffs by them; renumbering or reusing one can mismatch elements between renders.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Labs");
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "patientwp-lab-list-container");

        builder.OpenComponent<DxTabs>(4);
        builder.AddComponentParameter(5, "ActiveTabIndex", ActiveTabIndex);
        // Going through EventCallback with this as receiver re-renders the page after the index
        // changes, so the switch below picks the new branch.
        builder.AddComponentParameter(6, "ActiveTabIndexChanged",
            EventCallback.Factory.Create<int>(this, value => ActiveTabIndex = value));
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(tabs =>
        {
            tabs.OpenComponent<DxTab>(8);
            tabs.AddComponentParameter(9, "Text", "Results by Order");
            tabs.CloseComponent();

            tabs.OpenComponent<DxTab>(10);
            tabs.AddComponentParameter(11, "Text", "Results by Discrete Value");
            tabs.AddComponentParameter(12, "CssClass", "h-100");
            tabs.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenElement(13, "div");

        // Switching tabs removes the other branch's components, so they are rebuilt on return;
        // their selection is restored from the shared state.
        switch (ActiveTabIndex)
        {
            case 0:
                builder.OpenElement(14, "div");
                builder.AddAttribute(15, "class", "h-100 d-flex flex-column");

                builder.OpenElement(16, "div");

                builder.OpenComponent<PatientWPToolbar>(17);
                builder.AddComponentParameter(18, "TaskType", (TaskType?)TaskType.Lab);
                builder.AddComponentParameter(19, "SourceObjectId", LabId);
                builder.AddComponentParameter(20, "TaskId", TaskId);
                builder.AddAttribute(21, "ChildContent", (RenderFragment)(toolbar =>
                {
                    toolbar.OpenComponent<LabelToolbarItem>(22);
                    toolbar.AddComponentParameter(23, "DataProvider", (ILabelDataProvider)this);
                    toolbar.CloseComponent();
                }));
                builder.CloseComponent();

                builder.OpenComponent<LabList>(24);
                builder.AddComponentParameter(25, "PatientId", PatientId);
                // SelectedId comes from LabId, which is either from the route or from the last
                // selection, while SelectedItem comes from the shared state.
                builder.AddComponentParameter(26, "SelectedId", LabId);
                builder.AddComponentParameter(27, "GridPageIndex", GridPage);
                builder.AddComponentParameter(28, "GridPageIndexChanged",
                    EventCallback.Factory.Create<int>(this, value => GridPage = value));
                builder.AddComponentParameter(29, "SelectedItem", SelectedLab);
                builder.AddComponentParameter(30, "SelectedItemChanged",
                    EventCallback.Factory.Create<LabFinderViewModel>(this, value => SelectedLab = value));
                builder.AddComponentReferenceCapture(31, component => labList = (LabList)component);
                builder.CloseComponent();

                builder.CloseElement();

                builder.OpenElement(32, "div");
                // The results panel is hidden with d-none rather than removed, so LabResultsList
                // stays in the tree and just receives a null LabId when no lab is selected.
                builder.AddAttribute(33, "class", SelectedLab != null ? "mt-2" : "d-none");

                builder.OpenComponent<LabResultsList>(34);
                builder.AddComponentParameter(35, "PatientId", PatientId);
                builder.AddComponentParameter(36, "LabId", SelectedLab?.LabId);
                builder.AddComponentParameter(37, "SelectedItem", SelectedLabResult);
                builder.AddComponentParameter(38, "SelectedItemChanged",
                    EventCallback.Factory.Create<LabResultModel>(this, value => SelectedLabResult = value));
                builder.CloseComponent();

                builder.CloseElement();

                builder.CloseElement();
                break;

            case 1:
                builder.OpenComponent<LabDiscreteValues>(39);
                builder.AddComponentParameter(40, "PatientId", PatientId);
                builder.CloseComponent();
                break;
        }

        builder.CloseElement();

        builder.CloseElement();
    }

    #endregion

    #region Overrides and Event Handlers

    protected override void OnInitialized()
    {
        base.OnInitialized();

        // The panel is set once per component instance, before the first render.
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Labs);
    }

    protected override void OnParametersSet()
    {
        // The patient is set each time parameters arrive, as the instance is reused across patients.
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);

        // The base runs after the patient id is updated, so it sees the current patient.
        base.OnParametersSet();
    }

    #endregion

    #region ILabelDataProvider Implementation

    /// <summary>
    /// A new list is built on each read.
    /// </summary>
    public List<LabelType> LabelTypes => [LabelType.Lab, LabelType.Patient];

    /// <summary>
    /// For a Lab label with no lab selected this returns null, and any type other than Lab or
    /// Patient also gives null.
    /// </summary>
    public int? GetSourceDataId(LabelType labelType)
    {
        return labelType switch
        {
            LabelType.Lab => SelectedLab?.LabId,
            LabelType.Patient => PatientId,
            _ => null
        };
    }

    #endregion

}
