/*
 * Runs a command against one form object in an encounter. The form is found by the command's
 * context string, the form object dispatcher produces an edit result, and that result is sent to
 * the encounter form repo inside the processing service's ShowAndInvoke. Any deferred code actions
 * in the server's response are then applied through EncounterCodeActionProcessor. The call order
 * matters: the deferred actions can only run on a successful repo response, and their final
 * encounter is what the caller receives.
 */
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Forms;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Encounter.Commands.Processors;
using TorsaNia.UI.Code.Forms;
using TorsaNia.UI.Code.Forms.Commands;
using TorsaNia.UI.Code.Forms.Editors;
using TorsaNia.UI.Code.Processing;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{

    public class FormObjectCmdProcessor : ProcessorBase, IFormObjectCmdProcessor
    {

        private readonly IFormObjectDispatcher formObjectDispatcher;

        private readonly IEncounterFormRepo encounterFormRepo;

        private readonly EncounterCodeActionProcessor codeActionProcessor;

        public FormObjectCmdProcessor
        (
            IFormObjectDispatcher formObjectDispatcher,
            IEncounterFormRepo encounterFormRepo,
            IProcessingSvc processingSvc,
            EncounterCodeActionProcessor codeActionProcessor
        ) : base(processingSvc)
        {
            this.formObjectDispatcher = formObjectDispatcher;

            this.encounterFormRepo = encounterFormRepo;

            this.codeActionProcessor = codeActionProcessor;
        }

        /// <summary>
        /// There are three outcomes. A null command result gives a plain failure, an unsuccessful
        /// repo result is converted into a failure result, and success applies the deferred
        /// actions.
        /// </summary>
        public async Task<EncounterCommandResult> Process(EncounterModel encounter, FormObjectCommandBase command)
        {
            var form = encounter.GetForm(command.UniqueContextString);

            var editResult = await formObjectDispatcher.DispatchCommand(form, command);

            var commandResult = await SendCommand(encounter, command, editResult);

            // A null result includes the Cancel branch of SendCommand, where nothing is sent to
            // the server.
            if (commandResult == null)
            {
                return EncounterCommandResult.MakeFailure();
            }

            if (!commandResult.Success)
            {
                return EncounterCommandResult.FromRepoResult(commandResult);
            }

            // Only a successful response reaches this step, so Result holds both the updated
            // encounter and the deferred actions to apply to it.
            return await HandleDeferredActions(commandResult.Result);
        }

        private async Task<RepoServiceResult<EncounterDeferredActionsResponseModel>> SendCommand
        (
            EncounterModel encounter,
            FormObjectCommandBase command,
            FormObjectEditResult editResult
        )
        {
            // The switch and the repo call run inside ShowAndInvoke. Cancel produces no request,
            // and OK and Delete each build their own command model.
            return
            await processingSvc.ShowAndInvoke<RepoServiceResult<EncounterDeferredActionsResponseModel>>
            (
                async () =>
                {
                    switch (editResult.Result)
                    {
                        case EditResult.Cancel:
                            return null;
                        case EditResult.OK:
                            var editCommand = MakeEditCommand(editResult, encounter, command.UniqueContextString);
                            return await encounterFormRepo.ProcessCommand(editCommand);

                        case EditResult.Delete:
                            var deleteCommand = MakeDeleteCommand(editResult, encounter, command.UniqueContextString);
                            return await encounterFormRepo.ProcessCommand(deleteCommand);

                        default:
                            // Any other EditResult value throws from inside the invoked delegate.
                            throw new DravivelException($"Unexpected EditResult: {editResult.Result}");
                    }
                }
            );
        }

        /// <summary>
        /// The encounter returned by the code action processor, not the one in the response,
        /// becomes the success result, so additions made by deferred actions are included.
        /// </summary>
        private async Task<EncounterCommandResult> HandleDeferredActions(EncounterDeferredActionsResponseModel responseModel)
        {
            var actionResult = await codeActionProcessor.Process(responseModel);

            var latestEncounter = actionResult.LatestEncounter;

            return EncounterCommandResult.MakeSuccess(latestEncounter);
        }

        /// <summary>
        /// Builds an edit request. The note id and row version come from the encounter that the
        /// edit was made against, and FormObjectId carries the context string used to find the
        /// form.
        /// </summary>
        public static FormObjectCommandModel MakeEditCommand(FormObjectEditResult editResult, EncounterModel encounter, string uniqueContextString)
        {
            return new FormObjectCommandModel
            {
                CommandType = FormObjectCommandType.Edit,
                EditValue = editResult.EditValue,
                EncounterNoteId = encounter.EncounterNoteId,
                EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                FormObjectId = uniqueContextString
            };


        }

        /// <summary>
        /// Builds a delete request. It carries no EditValue, only the note identity, row version
        /// and the form object id, with the DeletePhrase command type.
        /// </summary>
        public static FormObjectCommandModel MakeDeleteCommand(FormObjectEditResult editResult, EncounterModel encounter, string uniqueContextString)
        {
            return new FormObjectCommandModel
            {
                CommandType = FormObjectCommandType.DeletePhrase,
                EncounterNoteId = encounter.EncounterNoteId,
                EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                FormObjectId = uniqueContextString
            };
        }
    }
}
