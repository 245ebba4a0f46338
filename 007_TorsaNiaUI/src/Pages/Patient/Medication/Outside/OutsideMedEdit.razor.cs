/*
 * Builds the page that edits an existing outside medication, chosen by the MedicationId in the
 * route. Initialization loads the medication preferences and the medication by id, then runs its
 * drug utilization review, all inside one processing call. The editor and the review render only
 * once a model has loaded. The editor calls back to rerun the review or to save. A successful save
 * clears the model and navigates to the patient's medication list.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Medication.Dur;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Pages.Patient.Medication.Dur;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Medication.Outside
{
    [Route("/patient/{PatientId:int}/outsidemedication/{MedicationId:int}")]
    [Layout(typeof(PatientWorkPlace))]
    public class OutsideMedEdit : PatientWorkPlaceComponentBase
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
            builder.AddComponentParameter(9, "Title", "Medication Information");
            builder.CloseComponent();
            // OutsideMed stays null until the load in OnInitializedAsync assigns it, so until then
            // only the section title renders.
            if (OutsideMed != null)
            {
                builder.OpenComponent<OutsideMedComp>(10);
                builder.AddComponentParameter(11, "Medication", OutsideMed);
                builder.AddComponentParameter(12, "RunDur", EventCallback.Factory.Create(this, RunDUR));
                builder.AddComponentParameter(13, "Prefs", MedPrefs);
                builder.AddComponentParameter(14, "SavedRequested", EventCallback.Factory.Create(this, Save));
                builder.CloseComponent();
            }
            builder.CloseElement();

            // Only the model is checked here, so DurViewer is handed DurModel whether or not a
            // review has been stored yet.
            if (OutsideMed != null)
            {
                builder.OpenElement(15, "div");
                builder.OpenComponent<SectionTitle>(17);
                builder.AddComponentParameter(18, "Title", "Drug Utilization Review");
                builder.CloseComponent();
                builder.OpenComponent<DurViewer>(20);
                builder.AddComponentParameter(21, "DurReview", DurModel);
                builder.CloseComponent();
                builder.CloseElement();
            }

            builder.CloseElement();
        }

        #endregion

        #region Properties
        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public int MedicationId { get; set; }

        bool Loading { get; set; } = true;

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
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The preferences load before the medication so that the editor has them when it
                // first appears.
                MedPrefs = (await PrefRepo.ForEntity(PatientOutsideMedicationModelBase.EntityName)).Result;
                OutsideMed = (await MedRepo.Get(MedicationId)).Result;

                // The review needs the loaded model, so it runs last and nests its own processing
                // call inside the outer one.
                await RunDUR();
            });
        }
        #endregion

        #region UI Events

        /// <summary>
        /// Replaces DurModel with a review computed for the current state of the model, including
        /// edits not yet saved.
        /// </summary>
        async Task RunDUR() =>
            await ProcessingSvc.ShowAndInvoke(async () => { DurModel = (await DurRepo.GetPatientOutsideMedicationDur(OutsideMed!)).Result; });

        private async Task Save()
        {
            // If the save fails, nothing changes and the user stays on the page with their edits.
            if (await StdCommandsSvc.Save(OutsideMed!, MedRepo, PatientOutsideMedicationModelBase.FriendlyName))
            {
                // Clearing the model removes the editor at once, before navigation to the list
                // takes effect.
                OutsideMed = null;
                NavMgr.NavigateTo(UrlMgr.PatientWP.Medications.List(PatientId));
            }
        }

        #endregion

        DrugUtilizationReviewModel? DurModel { get; set; }

        #region IOC

        [Inject]
        NavigationManager NavMgr { get; set; } = null!;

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
