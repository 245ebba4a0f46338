/*
 * Opens the problem-list review dialog for the encounter without any preference check, unlike the
 * other dialog processors. The encounter the dialog returns becomes success, and a null return
 * becomes failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Pages.Patient.Problem.Editors;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class ReviewProblemProcessor
{
    protected readonly IDialogSvc dialogSvc;

    public ReviewProblemProcessor(IDialogSvc dialogSvc) {
        this.dialogSvc = dialogSvc;
    }

    public async Task<EncounterCommandResult> Process(
        EncounterModel encounter, ReviewProblemCommand command) {
        var parameters = new Dictionary<string, object>
        {
            { "Encounter", encounter },
        };

        var result =
            await dialogSvc.ShowDlg<ProblemReviewDlg, EncounterModel>
                ("Problem List Review", parameters, ModalDlgSizes.Small);

        return result != null
            ? EncounterCommandResult.MakeSuccess(result)
            : EncounterCommandResult.MakeFailure();
    }
}
