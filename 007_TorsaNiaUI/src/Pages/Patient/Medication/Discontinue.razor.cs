/*
 * Loads one medication for a patient and lets the user discontinue it. On initialization it sets
 * the patient work place to the medications panel and this patient, then loads the medication
 * inside the processing indicator and wraps it in a discontinue model. Save acts only on the
 * standard Save command and validates through the reason editor. It then submits the
 * discontinuation and, on success, returns to the patient's medication list.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.StdCommands;
using TorsaNia.UI.Shared;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Pages.Patient.Medication;

public partial class Discontinue : PatientWorkPlaceComponentBase {
    [Parameter] public int PatientId { get; set; }
    [Parameter] public int MedicationId { get; set; }

    private MedDiscontinueModel? Model { get; set; }
    private DiscontinueReasonEditor? editorRef;

    protected override async Task OnInitializedAsync() {
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Medications);
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);

        await ProcessingSvc.ShowAndInvoke(async () => {
            var result = await MedRepo.Get(MedicationId);

            // If the load fails, Model stays null and no discontinue model is built.
            if (!result.Success)
                return;
            
            Model = new MedDiscontinueModel(result.Result);
        });
    }

    private async Task Save(StdCommandEventArg e) {
        // Any other standard command is ignored by this handler.
        if (e.Command != StdCommand.Save) {
            return;
        }
        
        // Nothing is sent to the repository unless the reason editor validates.
        if (!editorRef!.Validate()) {
            return;
        }

        var result = await MedRepo.Discontinue(Model!);

        // On failure the page stays where it is, and the entered data is kept.
        if (result.Success) {
            NavMgr.NavigateTo(UrlMgr.PatientWP.Medications.List(PatientId));
        }
    }

    [Inject] private NavigationManager NavMgr { get; set; } = default!;
    [Inject] private IMedicationRepo MedRepo { get; set; } = default!;
}
