/*
 * Sends a lock request for one part of an encounter's chart note. The request is built from the
 * command's part id, original lock message and associate tag, together with the encounter's note
 * id and row version. The repo is called directly, not through a processing service. A null or
 * unsuccessful result becomes a failure, and otherwise the repo's encounter is returned as
 * success.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Encounter.Commands.Processors;

using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class LockNotePartProcessor
    {
       private readonly IEncounterRepo encounterRepo;

        public LockNotePartProcessor(IEncounterRepo encounterRepo)
        {
            this.encounterRepo = encounterRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, LockNotePartCommand command)
        {
            var model = new LockChartNoteNoteModel
            {
                PartId = command.PartId,

                OriginalLockMsg = command.OriginalLockMsg,

                AssociateTag = command.AssociateTag,

                /* copy Encounter data to result model */
                EncounterNoteId = encounter.EncounterNoteId,

                EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
            };

            var result = await encounterRepo.LockChartNoteNote(model);

            // Checking for null first keeps a missing response from reaching the Success access.
            return result != null && result.Success
                ? EncounterCommandResult.MakeSuccess(result.Result)
                : EncounterCommandResult.MakeFailure();
        }

    }
}
