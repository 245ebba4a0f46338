/*
 * Edits an existing medication in a modal dialog. The medication is loaded by id inside the
 * processing indicator. On save it is wrapped in an update model and sent to the repository. On
 * success the dialog shows a confirmation naming the medication and closes with an Ok result.
 */
using Blazored.Modal.Services;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Medication;

public partial class ProblemMedEditDlg : DialogComponentBase {
    [Parameter] public int PatientId { get; set; }
    [Parameter] public int MedicationId { get; set; }

    private MedicationModel? Medication { get; set; }
    private OkCancelChrome? dlgRef;

    protected override async Task OnInitializedAsync() {
        await ProcessingSvc.ShowAndInvoke(async () => {
            Medication = (await MedRepo.Get(MedicationId)).Result;
        });
    }

    private async Task Save() {
        await ProcessingSvc.ShowAndInvoke(async () => {
            var updateMod = new MedUpdateModel(Medication!);
            var result = await MedRepo.Save(updateMod);

            // On failure the dialog stays open, and no message is shown here.
            if (result.Success) {
                MsgSvc.ShowSuccess(Medication!.Description + " saved.", "Success");
                // The caller receives the edited medication as the modal's Ok data.
                await Close(ModalResult.Ok(Medication));
            }
        });
    }

    [Inject] private IMessageSvc MsgSvc { get; set; } = default!;
    [Inject] private IMedicationRepo MedRepo { get; set; } = default!;
}
