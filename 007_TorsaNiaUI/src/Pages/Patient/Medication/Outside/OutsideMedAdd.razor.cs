/*
 * Builds the page for entering a new outside medication for a patient. It shows a search list, an
 * Add Custom button, the medication editor once a draft exists, and the draft's drug utilization
 * review. Picking a search result or clicking Add Custom creates a fresh
 * PatientOutsideMedicationModel draft for PatientId and immediately fetches its review. The editor
 * can ask for the review to be rerun or for the draft to be saved. After a successful save the
 * draft is cleared, so the page goes back to its prompt without leaving the route.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    /// <summary>
    /// The literal 0 segment is more specific than the edit page's integer parameter route, so
    /// medication id 0 opens this add page rather than the edit page.
    /// </summary>
    [Route("/patient/{PatientId:int}/outsidemedication/0")]
    [Layout(typeof(PatientWorkPlace))]
    public class OutsideMedAdd : PatientWorkPlaceComponentBase
    {
        #region Rendering

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CyvirenPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Outside Med.");
            builder.CloseComponent();

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "page-container");

            builder.OpenElement(6, "div");
            builder.OpenComponent<SectionTitle>(8);
            builder.AddComponentParameter(9, "Title", "Search");
            builder.CloseComponent();
            builder.OpenComponent<OutsideMedSearchList>(11);
            // Each search result the list reports as clicked goes to AddNewOutsideMed, which
            // starts a new draft from it.
            builder.AddComponentParameter(12, "MedClicked", EventCallback.Factory.Create<DrugSearchResultModel>(this, AddNewOutsideMed));
            builder.CloseComponent();
            builder.CloseElement();

            builder.OpenElement(14, "div");
            builder.OpenComponent<SectionTitle>(16);
            builder.AddComponentParameter(17, "Title", "New Medication");
            builder.CloseComponent();
            builder.OpenElement(19, "div");
            builder.AddAttribute(20, "class", "mb-2");
            builder.OpenComponent<DxButton>(22);
            builder.AddComponentParameter(23, "Text", "Add Custom");
            builder.AddComponentParameter(24, "CssClass", "btn-block");
            builder.AddComponentParameter(25, "RenderStyle", ButtonRenderStyle.Secondary);
            // The click calls AddCustomAllergy, which starts a draft that is not tied to a search
            // result.
            builder.AddComponentParameter(26, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, AddCustomAllergy));
            builder.CloseComponent();
            builder.CloseElement();
            // With no draft there is nothing to edit, so a guidance alert takes the editor's
            // place.
            if (OutsideMed == null)
            {
                builder.OpenComponent<CyvirenAlert>(27);
                builder.AddComponentParameter(28, "Message", "Search and select a medication to start process, or click Add Custom if you can't find the medication. Custom medications are not included in the Drug Utilization Review.");
                builder.AddComponentParameter(29, "Type", CyvirenAlertType.Info);
                builder.CloseComponent();
            }
            else
            {
                // The editor works on the draft object itself, and it calls back here to refresh
                // the review after changes or to save.
                builder.OpenComponent<OutsideMedComp>(30);
                builder.AddComponentParameter(31, "Medication", OutsideMed);
                builder.AddComponentParameter(32, "RunDur", EventCallback.Factory.Create(this, RunDUR));
                builder.AddComponentParameter(33, "Prefs", MedPrefs);
                builder.AddComponentParameter(34, "SavedRequested", EventCallback.Factory.Create(this, Save));
                builder.CloseComponent();
            }
            builder.CloseElement();

            // Both checks are needed because DurModel is not cleared on save; checking OutsideMed
            // hides the stale review once the draft is gone.
            if (OutsideMed != null && DurModel != null)
            {
                builder.OpenElement(35, "div");
                builder.OpenComponent<SectionTitle>(37);
                builder.AddComponentParameter(38, "Title", "Drug Utilization Review");
                builder.CloseComponent();
                builder.OpenComponent<DurViewer>(40);
                builder.AddComponentParameter(41, "DurReview", DurModel);
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        #endregion

        #region Properties

        [Parameter] public int PatientId { get; set; }

        /// <summary>
        /// Starts true so that OnParametersSetAsync moves focus only on its first run.
        /// </summary>
        bool Loading { get; set; } = true;

        /// <summary>
        /// Starts as an empty dictionary so the editor has a non-null value before the preferences
        /// have loaded.
        /// </summary>
        EntityPrefDictionary MedPrefs { get; set; } = new();

        PatientOutsideMedicationModel? OutsideMed { get; set; }

        #endregion
        #region Lifecycle

        protected override void OnInitialized()
        {
            // Tells the shared work place state that the medications panel is active for this
            // patient.
            ProcessingSvc.ShowAndInvoke(() =>
            {
                PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Medications);
                PatientWorkPlaceStateSvc.SetPatientId(PatientId);
            });
        }

        protected override async Task OnInitializedAsync()
        {
            MedPrefs = (await PrefRepo.ForEntity(PatientOutsideMedicationModelBase.EntityName)).Result;
        }

        protected override async Task OnParametersSetAsync()
        {
            // OnParametersSetAsync runs again on every parameter change, and the flag limits the
            // description selection to the first pass.
            if (Loading == true)
            {
                Loading = false;
                await SelectByClassName("description");
            }
        }

        #endregion

        #region UI Events

        /// <summary>
        /// Replaces any draft in progress, so unsaved edits to the previous one are discarded, then
        /// fetches the review for the new draft.
        /// </summary>
        async Task AddNewOutsideMed(DrugSearchResultModel drugSearchResult)
        {
            OutsideMed = new PatientOutsideMedicationModel();
            OutsideMed.Init(drugSearchResult, PatientId);

            await RunDUR();
        }

        async Task AddCustomAllergy()
        {
            OutsideMed = new PatientOutsideMedicationModel();
            OutsideMed.InitCustom(PatientId);

            await RunDUR();
        }

        /// <summary>
        /// OutsideMed is non-null on every caller's path, because both starters assign it first and
        /// the editor is rendered only while a draft exists; the returned review replaces DurModel.
        /// </summary>
        async Task RunDUR()
            => await ProcessingSvc.ShowAndInvoke(async () => { DurModel = (await DurRepo.GetPatientOutsideMedicationDur(OutsideMed!)).Result; });

        private async Task Save()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Save reports success as a bool; on failure the draft stays in place so the user
                // can correct it and save again.
                if (await StdCommandsSvc.Save(OutsideMed!, MedRepo, PatientOutsideMedicationModelBase.FriendlyName))
                {
                    OutsideMed = null;
                }
            });
        }
        #endregion

        DrugUtilizationReviewModel? DurModel { get; set; }

        #region IOC

        /// <summary>
        /// Repository used by the standard save command to persist the draft.
        /// </summary>
        [Inject]
        IPatientOutsideMedRepo MedRepo { get; set; } = null!;

        [Inject]
        ICachedPrefRepo PrefRepo { get; set; } = null!;

        [Inject]
        IDurRepo DurRepo { get; set; } = null!;

        [Inject]
        IStdCommandsSvc StdCommandsSvc { get; set; } = null!;

        #endregion
    }
}
