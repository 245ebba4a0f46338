/*
 * Shows one patient's medication in the patient workplace layout, with a toolbar button for
 * electronic signing and an embedded medication control for editing. On startup the page first
 * records the medications panel and the patient in the shared workplace state, then loads the
 * medication through the repository while the processing indicator is shown and works out whether
 * signing is available. Signing goes through the helper service and, on success, replaces the
 * loaded model and recomputes the button state. Saving in the control navigates back to the
 * patient's medication list.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Medication
{
    [Layout(typeof(PatientWorkPlace))]
    [Route("/patient/{PatientId:int}/medication/{MedicationId:int}")]
    public class MedicationEditor : PatientWorkPlaceComponentBase
    {
        [Parameter]
        public int PatientId { get; set; }

        [Parameter]
        public int MedicationId { get; set; }

        private MedicationModel Medication { get; set; }

        [Inject]
        private MedicationHelperSvc MedHelper { get; set; }

        [Inject]
        private IMedicationRepo MedRepo { get; set; }

        [Inject]
        private NavigationManager NavMgr { get; set; }

        /// <summary>
        /// Stays false until loading finishes, so the sign button is disabled while data is still
        /// arriving.
        /// </summary>
        private bool CanSign { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Medication View");
            builder.CloseComponent();

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "med-editor-cont");
            builder.AddAttribute(4, "b-br2j3vht14");

            builder.OpenComponent<PatientWPToolbar>(5);
            builder.AddComponentParameter(6, "TaskType", (TaskType?)TaskType.Medication);
            builder.AddComponentParameter(7, "SourceObjectId", (int?)MedicationId);
            builder.AddComponentParameter(8, "TaskId", TaskId);
            builder.AddComponentParameter(9, "ChildContent", (RenderFragment)(toolbar =>
            {
                toolbar.OpenComponent<DxToolbarItem>(10);
                toolbar.AddComponentParameter(11, "Text", "Electronically Sign");
                // Clicks run DoSign, which only refreshes state when the helper reports success.
                toolbar.AddComponentParameter(12, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, DoSign));
                toolbar.AddComponentParameter(13, "Enabled", CanSign);
                toolbar.AddComponentParameter(14, "RenderStyle", ButtonRenderStyle.Primary);
                toolbar.AddComponentParameter(15, "IconCssClass", "oi oi-pulse");
                toolbar.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<MedControl>(16);
            builder.AddComponentParameter(17, "Medication", Medication);
            builder.AddComponentParameter(18, "MedSaved", EventCallback.Factory.Create<EncounterModel>(this, MedSaved));
            builder.AddComponentParameter(19, "UpdateEncounterNote", false);
            builder.CloseComponent();

            builder.CloseElement();
        }

        /// <summary>
        /// Runs before OnInitializedAsync, so the shared workplace state names the patient and
        /// panel before the medication is fetched.
        /// </summary>
        protected override void OnInitialized()
        {
            PatientWorkPlaceStateSvc.SetPanelId(Code.PatientWorkPlace.PatientWorkPlacePanelId.Medications);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);

            base.OnInitialized();
        }

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                Medication = (await MedRepo.Get(MedicationId)).Result;
                await UpdateCanSign();
            });
        }

        private async Task UpdateCanSign()
        {
            // A missing model or a model with no MedicationId gives false without calling the
            // repository; otherwise the repository decides, and a null response also counts as
            // false.
            var canSign = Medication?.MedicationId.HasValue ?? false;
            if (canSign)
            {
                canSign = (await MedRepo.RequiresSigning(Medication.MedicationId.Value))?.Result.Value ?? false;
            }

            CanSign = canSign;
        }

        /// <summary>
        /// Fires when the embedded control saves, leaving this page for the patient's medication
        /// list.
        /// </summary>
        private void MedSaved()
        {
            NavMgr.NavigateTo(UrlMgr.PatientWP.Medications.List(PatientId));
        }

        private async Task DoSign()
        {
            // Item1 is the success flag and Item2 the model returned after signing.
            var x = await MedHelper.SignMed(Medication);

            // On failure the current model and CanSign are left unchanged.
            if (!x.Item1)
                return;

            Medication = x.Item2;
            // Rechecks after signing so the button turns off once the medication no longer
            // requires a signature.
            await UpdateCanSign();
        }
    }
}
