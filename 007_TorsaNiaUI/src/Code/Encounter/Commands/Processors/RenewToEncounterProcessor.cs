/*
 * Renews an existing medication into the current encounter. It gets a renewal built from the
 * command's MedicationId, refuses custom medications with a warning, points the renewal at this
 * encounter and patient, and opens the medication editor on it. The encounter the editor returns
 * becomes success; every early exit and a null editor result give failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Pages.Patient.Encounter.Coding.Editors;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class RenewToEncounterProcessor
{
    private readonly IMessageSvc msgSvc;
    private readonly IMedicationRepo medRepo;
    private readonly IDialogSvc dlgSvc;

    public RenewToEncounterProcessor(
        IMessageSvc msgSvc, IMedicationRepo medRepo, IDialogSvc dlgSvc) {
        this.msgSvc = msgSvc;
        this.medRepo = medRepo;
        this.dlgSvc = dlgSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, RenewToEncounterCommand command) {
        // A missing renewal from the repository is reported back to the caller as a failure.
        var renewal = (await medRepo.NewFromMed(command.MedicationId)).Result;
        if (renewal == null) {
            return EncounterCommandResult.MakeFailure();
        }
        // Custom is nullable, so only an explicit true blocks renewal; null or false go on to the
        // editor.
        if (renewal.Custom == true) {
            msgSvc.ShowWarning(
                "Renewal of custom medications is not yet supported",
                "Warning");
            return EncounterCommandResult.MakeFailure();
        }

        // Both ids are overwritten from the encounter before the editor receives the renewal.
        renewal.EncounterId = encounter.EncounterId;
        renewal.PatientId = encounter.PatientId;

        var parameters = new Dictionary<string, object>
        {
            { "Medication", renewal },
            { "Encounter", encounter },
        };

        var result = await dlgSvc.ShowDlg<MedEditorDlg, EncounterModel>
            (renewal.Description, parameters, ModalDlgSizes.XL);

        return result == null
            ? EncounterCommandResult.MakeFailure()
            : EncounterCommandResult.MakeSuccess(result);
    }
}
