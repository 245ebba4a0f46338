/*
 * Wraps the outcome of an encounter command as a status plus, when available, the latest encounter
 * model. Success comes only from MakeSuccess, either directly or through FromRepoResult; every
 * other path leaves Status at its default value.
 */
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;

namespace TorsaNia.UI.Code.Encounter.Commands;

//constructed by processing layer to return status on any async/deferred processes.
public class EncounterCommandResult
{
    public EncounterCommandResultStatus Status { get; init; }

    public EncounterModel LatestEncounter { get; init; }

    private EncounterCommandResult()
    {
    }

    public static EncounterCommandResult MakeSuccess(EncounterModel latEncounterModel)
    {
        return new() { LatestEncounter = latEncounterModel, Status = EncounterCommandResultStatus.Success };
    }
    /// <summary>
    /// A successful repository result yields a success carrying its encounter. A failed one yields
    /// a result with default status and no encounter.
    /// </summary>
    public static EncounterCommandResult FromRepoResult(RepoServiceResult<EncounterModel> res)
    {
        if (res.Success)
        {
            return MakeSuccess(res.Result);
        }
        else
        {
            return new();
        }
    }
    /// <summary>
    /// Maps the same way, but the encounter is taken from the Encounter property of the
    /// deferred-actions response.
    /// </summary>
    public static EncounterCommandResult FromRepoResult(RepoServiceResult<EncounterDeferredActionsResponseModel> res)
    {
        if (res.Success)
        {
            return MakeSuccess(res.Result.Encounter);
        }
        else
        {
            return new();
        }
    }
    /// <summary>
    /// Leaves Status at its default, while an optional encounter can still be returned with the
    /// failure.
    /// </summary>
    public static EncounterCommandResult MakeFailure(EncounterModel latestEncounterModel = null)
    {
        return new() { LatestEncounter = latestEncounterModel };
    }
}
