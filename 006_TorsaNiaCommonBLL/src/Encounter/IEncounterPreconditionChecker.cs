/*
 * Contracts for checking whether an encounter or its note may be changed before a service writes
 * to it. Check defaults checkLocked to true and checkFinalized to IfFinalizedCanAddend. The other
 * methods check an encounter by id, a new or updated encounter, or a note update.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.User;
using Microsoft.Extensions.Logging;
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter
{
    /// <summary>
    /// Selects the finalized-encounter rule passed to Check; AllergyService passes
    /// IfFinalizedCanAddend.
    /// </summary>
    public enum FinalizeCheck
    {
        None,
        IfFinalizedCanAddend,
        FinalizeOnly
    }

    public enum NoteFinalizedCheck
    {
        NotLockedOrFinalized,
        IsFinalized
    }

    public interface IEncounterPreconditionChecker
    {
        EncounterPreconditionsResult Check(
            IEncounterServiceArgs args,
            int currentUserId,
            bool checkLocked = true,
            FinalizeCheck checkFinalized = FinalizeCheck.IfFinalizedCanAddend);

        /// <summary>
        /// res defaults to null, so a caller may pass an existing result object or none.
        /// </summary>
        EncounterPreconditionsResult CheckEncounter(
            int encounterId,
            int currentUserId,
            EncounterPreconditionsResult res = null);

        EncounterPreconditionsResult CheckNewEncounter(
            IAddEncounterArg arg,
            DravivelUserBLL currentUser);

        EncounterPreconditionsResult CheckUpdateEncounter(
            IUpdateEncounterArg arg,
            DravivelUserBLL currentUser);

        EncounterPreconditionsResult CheckUpdateNote(
            IEncounterServiceArgs args,
            int currentUserId,
            NoteFinalizedCheck noteFinalizedCheck = NoteFinalizedCheck.NotLockedOrFinalized);
    }
}
