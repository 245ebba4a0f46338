/*
 * Toggles an encounter's locked state after the user confirms identity. A blank or missing
 * credential fails before any request is made. Otherwise a lock model is sent through the
 * encounter repo inside ShowAndInvoke, and the repo's returned encounter becomes the success
 * result.
 */
using Newtonsoft.Json;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Encounter.Commands.Processors;
using TorsaNia.UI.Code.Prefs;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.User;
using System;
using System.Threading.Tasks;
using System.Timers;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors
{
    public sealed class LockEncounterProcessor : ProcessorBase
    {
        private IEncounterRepo _encounterRepo;

        private IConfirmIdentitySvc _confirmIdentitySvc;

        public LockEncounterProcessor
        (
            IEncounterRepo encounterRepo,
            IProcessingSvc processingSvc,
            IConfirmIdentitySvc confirmIdentitySvc
        ) : base(processingSvc)
        {
            _encounterRepo = encounterRepo;

            _confirmIdentitySvc = confirmIdentitySvc;
        }

        public async Task<EncounterCommandResult> Process(EncounterModel encounter, LockEncounterCommand command)
        {
            var credential = await _confirmIdentitySvc.ConfirmIdentity();

            // Whitespace-only credentials count as missing, so the lock request is never sent with
            // them.
            if (string.IsNullOrWhiteSpace(credential))
            {
                return EncounterCommandResult.MakeFailure();
            }

            return




            await processingSvc.ShowAndInvoke<EncounterCommandResult>
            (
                async () =>
                {
                    // Lock is the opposite of the current state, and a null Locked counts as
                    // unlocked. For example, Locked null or false sends Lock true, and Locked true
                    // sends Lock false. The row version goes with the request so the server can
                    // match it to the note version the user saw.
                    var lockModel = new LockEncounterModel
                    {
                        EncounterNoteId = encounter.EncounterNoteId,
                        EncounterNoteRowVersion = encounter.EncounterNoteRowVersion,
                        Lock = !encounter.Locked.GetValueOrDefault(),
                        Credential = credential
                    };

                    var respResult = await _encounterRepo.LockEncounter(lockModel);

                    // The != true comparison treats both a null response and an unsuccessful one
                    // as failure.
                    if (respResult?.Success != true)
                    {
                        return EncounterCommandResult.MakeFailure();
                    }

                    return EncounterCommandResult.MakeSuccess(respResult.Result);
                }
            );
        }
    }
}
