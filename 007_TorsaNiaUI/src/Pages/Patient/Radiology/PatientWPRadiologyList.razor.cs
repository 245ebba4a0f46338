/*
 * Shows a patient's radiology history page: a toolbar, a paged radiology grid and, once a
 * radiology is picked, a grid of that radiology's results. The selected radiology, the selected
 * result and the grid page index are stored in PatientWorkPlaceStateSvc.RadListState, not in
 * fields, so each render reads them back from that shared state. A pick in the radiology grid goes
 * through SelectedRadChanged, which clears the chosen result when the radiology changes. It then
 * reaches the SelectedRad setter, which updates RadiologyId and, once parameters are set, clears
 * TaskId. The page also serves as the label data provider for its own label toolbar item, and
 * prefs loaded in OnInitializedAsync decide whether New Result is enabled.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Label;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Radiology
{
    [Layout(typeof(PatientWorkPlace))]
    [Route("/patient/{PatientId:int}/radiologies")]
    [Route("/patient/{PatientId:int}/radiologies/{RadiologyId:int}")]
    public class PatientWPRadiologyList : PatientWorkPlaceComponentBase, ILabelDataProvider
    {
        /// <summary>
        /// A new list is built on each access, naming the two label types this page can supply ids
        /// for.
        /// </summary>
        public List<LabelType> LabelTypes => new() { LabelType.Radiology, LabelType.Patient };
        /// <summary>
        /// With no radiology selected, the Radiology case returns null; any label type other than
        /// the two listed also yields null.
        /// </summary>
        public int? GetSourceDataId(LabelType labelType) => labelType switch
        {
            LabelType.Radiology => SelectedRad?.RadiologyId,
            LabelType.Patient => PatientId,
            _ => null
        };

        [Parameter]
        public int PatientId { get; set; }

        /// <summary>
        /// Filled from the second route, but the SelectedRad setter also overwrites it, so after a
        /// pick it follows the selected item rather than the URL.
        /// </summary>
        [Parameter]
        public int? RadiologyId { get; set; }

        private RadiologyList radList;
        private RadiologyResultList resultGridRef;
        /// <summary>
        /// False while nothing is selected, and also false if prefs is null or the access pref
        /// yields null.
        /// </summary>
        private bool CanAddResult => SelectedRad is null ? false : prefs?.GetAccessPref(PrefName.PatientRadiologyResultAdd) ?? false;

        [Inject]
        private ICachedPrefRepo PrefsRepo { get; set; }
        /// <summary>
        /// Starts as an empty dictionary so CanAddResult can be evaluated in renders that happen
        /// before OnInitializedAsync replaces it.
        /// </summary>
        PrefDictionary prefs = new();

        /// <summary>
        /// The page index is kept in RadListState, so a re-created component restores whatever page
        /// that state still holds.
        /// </summary>
        private int GridPage { get => PatientWorkPlaceStateSvc.RadListState.GridPage; set => PatientWorkPlaceStateSvc.RadListState.GridPage = value; }
        private RadiologyFinderViewModel SelectedRad
        {
            get => PatientWorkPlaceStateSvc.RadListState.SelectedItem;
            set
            {
                PatientWorkPlaceStateSvc.RadListState.SelectedItem = value;
                RadiologyId = value?.RadiologyId;

                // After parameters have been set, a new selection clears TaskId, so the toolbar
                // receives a null TaskId for the newly chosen radiology.
                if (ParametersSet)
                    TaskId = null;
            }
        }

        private RadiologyResultModel SelectedRadResult
        {
            get => PatientWorkPlaceStateSvc.RadListState.SelectedRadResult;
            set => PatientWorkPlaceStateSvc.RadListState.SelectedRadResult = value;
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Radiology History");
            builder.CloseComponent();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "h-100 d-flex flex-column");

            builder.OpenElement(5, "div");
            builder.OpenComponent<PatientWPToolbar>(6);
            builder.AddComponentParameter(7, "TaskType", (TaskType?)TaskType.Radiology);
            builder.AddComponentParameter(8, "SourceObjectId", RadiologyId);
            builder.AddComponentParameter(9, "TaskId", TaskId);
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<DxToolbarItem>(11);
                toolbar.AddComponentParameter(12, "Text", "New Result");
                // resultGridRef is captured only while the result grid is rendered, which happens
                // under the same non-null SelectedRad condition that enables this button.
                toolbar.AddComponentParameter(13, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, () => resultGridRef.DoNew()));
                toolbar.AddComponentParameter(14, "Enabled", CanAddResult);
                toolbar.AddComponentParameter(15, "RenderStyle", ButtonRenderStyle.Primary);
                toolbar.CloseComponent();

                toolbar.OpenComponent<LabelToolbarItem>(17);
                toolbar.AddComponentParameter(18, "DataProvider", (ILabelDataProvider)this);
                toolbar.CloseComponent();
            }));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(20, "div");
            builder.AddAttribute(21, "class", "mb-2");
            builder.OpenComponent<RadiologyList>(22);
            builder.AddComponentParameter(23, "PatientId", (int?)PatientId);
            builder.AddComponentParameter(24, "SelectedItem", SelectedRad);
            // Selections are routed through SelectedRadChanged, not assigned directly, so the
            // result selection can be reset first.
            builder.AddComponentParameter(25, "SelectedItemChanged", EventCallback.Factory.Create<RadiologyFinderViewModel>(this, SelectedRadChanged));
            builder.AddComponentParameter(26, "SelectedId", RadiologyId);
            builder.AddComponentParameter(27, "GridPageIndex", GridPage);
            builder.AddComponentParameter(28, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => GridPage = value));
            builder.AddComponentReferenceCapture(29, component => radList = (RadiologyList)component);
            builder.CloseComponent();
            builder.CloseElement();

            // The result grid is omitted entirely until a radiology is selected.
            if (SelectedRad is not null)
            {
                builder.OpenComponent<RadiologyResultList>(30);
                builder.AddComponentParameter(31, "RadiologyId", SelectedRad?.RadiologyId);
                builder.AddComponentParameter(32, "SelectedItem", SelectedRadResult);
                builder.AddComponentParameter(33, "SelectedItemChanged", EventCallback.Factory.Create<RadiologyResultModel>(this, value => SelectedRadResult = value));
                builder.AddComponentReferenceCapture(34, component => resultGridRef = (RadiologyResultList)component);
                builder.CloseComponent();
            }

            builder.CloseElement();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                base.OnInitialized();

                // Prefs not available until prior to first render, which is when OnInitAsync executes...
                prefs = (await PrefsRepo.GetMany(PrefName.PatientRadiologyResultAdd)).Result;

                // Registers this panel and patient with the shared work-place state once
                // initialisation has run.
                PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Radiologies);
                PatientWorkPlaceStateSvc.SetPatientId(PatientId);
            });
        }

        private void SelectedRadChanged(RadiologyFinderViewModel model)
        {
            // Example: if radiology 5 is selected and the user picks 7, the result is cleared;
            // picking 5 again keeps it. A null model skips the check, leaving the result in state
            // while SelectedRad becomes null and the result grid is hidden.
            if (SelectedRad is not null && model is not null)
            {
                // If user has picked a different rad, unselect result
                if (SelectedRad.RadiologyId != model.RadiologyId)
                    SelectedRadResult = null;
            }

            SelectedRad = model;
        }
    }
}
