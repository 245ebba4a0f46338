/*
 * Saves an addendum to an encounter's note. It builds an addendum model from the note id, row
 * version and the command's text, sends it to the encounter repo inside the processing service
 * wrapper, and turns a successful reply into a success result carrying the repo's returned
 * encounter.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public sealed class AddendEncounterProcessor : ProcessorBase
    {
        private readonly IEncounterRepo encounterRepo;
        
        public AddendEncounterProcessor(IEncounterRepo encounterRepo, IProcessingSvc processingSvc) : base(processingSvc)
        {
            this.encounterRepo = encounterRepo;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddendCommand command)
        {
            // The command result is produced inside the wrapper, so the wrapper's return value is
            // returned directly.
            return await processingSvc.ShowAndInvoke(async () => 
            { 
                var mdl = new AddendumModel()
                {
                    EncounterNoteId = encounter.EncounterNoteId,
                    EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                    Addendum = command.Addendum

                };

                var res = await this.encounterRepo.Addend(mdl);
                // The null-conditional comparison treats both a null reply and a reply with
                // Success false as failure.
                if(res?.Success == true)
                {
                    return EncounterCommandResult.MakeSuccess(res.Result);
                }
                return EncounterCommandResult.MakeFailure();
            });
        }
    }
}
