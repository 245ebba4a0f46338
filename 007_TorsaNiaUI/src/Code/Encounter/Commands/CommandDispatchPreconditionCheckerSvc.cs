namespace TorsaNia.UI.Code.Encounter.Commands;

using Code.Commands;

using Data.Encounter;

using Messages;

/// <summary>
/// Runs before each command. It refreshes the note when the row version the client holds is no
/// longer the latest.
/// </summary>
public class CommandDispatchPreconditionCheckerSvc : ICommandDispatchPreconditionCheckerSvc
{
    private readonly IEncounterRepo encounterRepo;
    private readonly IMessageSvc msgSvc;

    public CommandDispatchPreconditionCheckerSvc(IEncounterRepo encounterRepo, IMessageSvc msgSvc)
    {
        this.encounterRepo = encounterRepo;
        this.msgSvc = msgSvc;
    }

    /// <summary>
    /// Returns null to let the command run. Otherwise it returns a failure, carrying the newer
    /// encounter when the note had changed.
    /// </summary>
    public async Task<EncounterCommandResult?> Check(EncounterModel encounter, CommandBase command)
    {
        // refresh commands must not be stopped by this processor.  that would create an endless loop since this
        // processor logic takes the place of refresh commands upon the encounter becoming out of sync.
        if (command is RefreshCommand)
        {
            return null;
        }

        // Both the encounter id and the row version must be set, because they are read without
        // checks.
        var ensureResult = await encounterRepo.EnsureLatestEncounterNote(encounter.EncounterId!.Value,
            encounter.EncounterNoteRowVersion!);
        if (!ensureResult.Success)
        {
            return EncounterCommandResult.MakeFailure();
        }

        if (!ensureResult.Result!.IsLatest)
        {
            msgSvc.ShowInfo("Chart Note has been modified since you started viewing it.  Chart Note refreshed.");
            return EncounterCommandResult.MakeFailure(ensureResult.Result!.Encounter);
        }

        return null;
    }
}
