/*
 * Adds a form to the encounter's note. An AddFormModel is built from the drop command and the
 * current encounter, then saved through the form repo under the processing service. The saved
 * result goes to the code-action processor, whose LatestEncounter becomes the command's result,
 * and a failed save stops before any code actions run.
 */
using System;
using System.Threading.Tasks;

using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Forms;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class DropFormProcessor : ProcessorBase
    {
        private IEncounterFormRepo repo;
        private EncounterCodeActionProcessor codeActionProcessor;

        public DropFormProcessor(
            IEncounterFormRepo encounterFormRepo
            , IProcessingSvc processingSvc, EncounterCodeActionProcessor codeActionProcessor) : base(processingSvc)
        {
            repo = encounterFormRepo;
            this.codeActionProcessor = codeActionProcessor;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, DropFormCommand command)
        {

            // ShowAndInvoke hands back what the lambda returns, so resp is the repo's AddForm
            // result with its Success flag and payload.
            var resp = await this.processingSvc.ShowAndInvoke(async () =>
            {
                var model = new AddFormModel()
                {
                    FrmId = command.FrmId
                };

                model.EncounterNoteId = encounter.EncounterNoteId;
                model.EncounterNoteRowVersion = encounter.EncounterNoteRowVersion;
                model.PartId = command.PartId;
                model.Placement = command.Placement;
                model.FrmId = command.FrmId;
                model.PatientFormId = command.PatientFormId;
                return await this.repo.AddForm(model);
            });

            if (!resp.Success)
            {
                return EncounterCommandResult.FromRepoResult(resp);
            }

            // Success depends only on the save. The code-action result is used just for its
            // LatestEncounter.
            var r = await codeActionProcessor.Process(resp.Result);
            return EncounterCommandResult.MakeSuccess(r.LatestEncounter);


        }

    }
}
