/*
 * Adds an addendum to a single part of an encounter's chart note. The command's part id, original
 * note text, associate tag and new text, together with the note's id and row version, go to the
 * encounter repo inside the processing service wrapper. A successful reply yields success with the
 * repo's result, and anything else yields failure.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public class AddendNoteProcessor
    {
        private readonly IEncounterRepo encounterRepo;
        private readonly IProcessingSvc processingSvc;

        public AddendNoteProcessor(IEncounterRepo encounterRepo, IProcessingSvc processingSvc)
        {
            this.encounterRepo = encounterRepo;
            this.processingSvc = processingSvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, AddendNoteCommand command)
        {
            return await processingSvc.ShowAndInvoke(async () => 
            {
                // The command's AssociateTag is sent as EntryAreaTag and its AddendedNote as Note,
                // while OriginalNote carries the text being addended.
                AddendChartNoteNoteModel model = new AddendChartNoteNoteModel()
                {
                    EncounterNoteId = encounter.EncounterNoteId,
                    EncounterNoteRowVersion= encounter.EncounterNoteRowVersion,
                    NotePartId = command.NotePartId,
                    OriginalNote = command.OriginalNote,
                    EntryAreaTag = command.AssociateTag,
                    Note = command.AddendedNote
                };

                var resp = await this.encounterRepo.AddendChartNoteNote(model);
                // Only the reply's Success flag decides between success and failure.
                if(resp.Success)
                {
                    return EncounterCommandResult.MakeSuccess(resp.Result);
                }

                return EncounterCommandResult.MakeFailure();
            });
        }
    }
}
