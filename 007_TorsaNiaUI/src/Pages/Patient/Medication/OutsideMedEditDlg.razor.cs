/*
 * Code-behind for a modal dialog that edits a patient's outside medication. On first
 * initialization it reads an edit preference into canEdit. On each parameter set it either loads
 * the medication by MedicationId, or builds a new model from a drug search result or as a custom
 * entry for PatientId. Save stores the model and closes the dialog only when the save succeeds.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication
{
    public partial class OutsideMedEditDlg : DialogComponentBase
    {
        [Parameter] public int PatientId { get; set; }
        [Parameter] public int? MedicationId { get; set; }
        [Parameter] public DrugSearchResultModel? DrugSearchResult { get; set; }

        [Parameter] public bool ReadOnly { get; set; }
        private OkCancelChrome dlgRef;

        [Inject] private ICachedPrefRepo PrefRepo { get; set; } = null!;
        [Inject] private IMessageSvc MsgSvc { get; set; } = null!;
        [Inject] private IPatientOutsideMedRepo MedRepo { get; set; } = null!;

        private bool canEdit;
        private PatientOutsideMedicationModel? Medication { get; set; }
        /// <summary>
        /// False while Medication is still null, before parameters have been processed.
        /// </summary>
        private bool IsNew => Medication?.IsNew ?? false;
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var prefdict = (await PrefRepo.Get(PrefName.PatientOutsideMedicationEdit)).Result;
                canEdit = prefdict.GetBoolPref(PrefName.PatientOutsideMedicationEdit);
            });
        }

        protected override async Task OnParametersSetAsync()
        {
            // A given MedicationId takes precedence, and DrugSearchResult is only consulted for
            // new records.
            if (MedicationId.HasValue)
            {
                var result = await MedRepo.Get(MedicationId.Value);
                Medication = result.Result;
            }
            else
            {
                Medication = new PatientOutsideMedicationModel();

                if (DrugSearchResult != null)
                {
                    Medication.Init(DrugSearchResult, PatientId);
                }
                else
                {
                    Medication.InitCustom(PatientId);
                }
            }
        }

        private async Task Save()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await MedRepo.Save(Medication);

                // On failure the dialog stays open with the user's input, and no success message
                // is shown.
                if (!result.Success)
                {
                    return;
                }
                MsgSvc.ShowSuccess(Medication!.Description + " saved.", "Success");

                // The repository result is returned to the caller through the modal result.
                await Close(ModalResult.Ok(result.Result));
            });
        }
    }
}
