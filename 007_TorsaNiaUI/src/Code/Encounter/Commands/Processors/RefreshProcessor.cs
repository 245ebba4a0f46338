/*
 * Reloads an encounter by its id inside processingSvc.ShowAndInvoke and maps the repository result
 * to a command result: Success gives the fetched encounter, and anything else gives failure.
 * EncounterId must have a value, because .Value is read directly.
 */
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Processing;

namespace TorsaNia.UI.Code.Encounter.Commands.Processors;

public class RefreshProcessor : ProcessorBase
{
    private readonly IEncounterRepo encounterRepo;
    
    public RefreshProcessor(
        IEncounterRepo encounterRepo, IProcessingSvc processingSvc) : base(processingSvc) {
        this.encounterRepo = encounterRepo;
    }

    public async Task<EncounterCommandResult> Process(EncounterModel encounter) {
        return await processingSvc.ShowAndInvoke(async () => {
            var encResult = await encounterRepo.Get(encounter.EncounterId.Value);
            return encResult.Success
                ? EncounterCommandResult.MakeSuccess(encResult.Result)
                : EncounterCommandResult.MakeFailure();
        });
    }
}
