/*
 * Deletes a form from an encounter once the user answers a Yes/No confirmation. The question names
 * the form when the command carries a name. The delete runs inside processingSvc.ShowAndInvoke
 * with a DeleteFormModel built from the encounter note's id and RowVersion. The form part id in
 * that model is derived from the command's ContextString. On success, only the Encounter part of
 * the repository result is returned. No success message is shown.
 */
using System;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Forms;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DeleteFormProcessor : ProcessorBase
    {
        private IDialogSvc dlgSvc;
        private IEncounterFormRepo encounterFormRepo;
        public DeleteFormProcessor(
            IDialogSvc dialogSvc,
            IEncounterFormRepo encounterFormRepo,
            IProcessingSvc processingSvc) : base(processingSvc)
        {
            dlgSvc = dialogSvc;
            this.encounterFormRepo = encounterFormRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DeleteFormCommand command)
        {
            // For example, a blank or whitespace Name gives the generic question, while Name
            // "Intake" gives "Are you sure you want to delete form Intake?".
            string question = string.IsNullOrWhiteSpace(command.Name)
                ? "Are you sure you want to delete the selected form?"
                : $"Are you sure you want to delete form {command.Name}?";
            // show confirm
            var conf = await dlgSvc.ShowConfirmation(question, false, ConfirmLabels.YesNo, "Confirm");
            // Anything other than Ok, including a closed dialog, aborts the delete.
            if (conf != DialogResult.Ok)
            {
                return EncounterCommandResult.MakeFailure();
            }
            return await processingSvc.ShowAndInvoke<EncounterCommandResult>(
                async () =>
                {
                    // get form part id from contextstring
                    var deleteFormModel = new DeleteFormModel
                    {
                        EncounterNoteId = encounter.EncounterNoteId,
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion!,
                        FormPartId = "Form_" + command.ContextString
                    };

                    var deleteRes = await encounterFormRepo.DeleteForm(deleteFormModel);
                    if (!deleteRes.Success)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }
                    // The result's Encounter is asserted non-null and unwrapped, rather than
                    // passing the whole repository result.
                    return EncounterCommandResult.MakeSuccess(deleteRes.Result.Encounter!);
                });
        }
    }
}
