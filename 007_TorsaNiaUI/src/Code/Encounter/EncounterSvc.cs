/*
 * Holds the encounter currently open in the UI and tells subscribers when it changes, when
 * addendum mode changes, or when a form drag starts or ends. Load replaces the encounter from the
 * repository. ProcessCommand hands each command to the dispatcher together with the current
 * encounter, adopts any newer encounter it returns, and then notifies listeners. EncounterChanged
 * receives the command that caused the change, or null after a load.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Forms;
using TorsaNia.UI.Code.Encounter.Commands;

namespace TorsaNia.UI.Code.Encounter;

public class EncounterSvc : IEncounterSvc
{
    private readonly IEncounterRepo encounterRepo;
    private readonly IEncounterCommandDispatcher dispatcher;
    private readonly ILogger<EncounterSvc> logger;

    public event Action? AddendumModeChanged;
    public EncounterModel? Encounter { get; private set; }
    public bool AddendumMode { get; private set; } = false;

    public void SetAddendumModel(bool addendumModel)
    {
        // The event fires on every call, even when the mode is set to the value it already has.
        AddendumMode = addendumModel;
        AddendumModeChanged?.Invoke();
    }

    public event Func<CommandBase?, Task>? EncounterChanged;
    public event Action<FrmItemModel>? FormDragStart;
    public event Action? FormDragEnd;

    public EncounterSvc(IEncounterRepo encounterRepo, IEncounterCommandDispatcher dispatcher,
        ILogger<EncounterSvc> logger)
    {
        this.encounterRepo = encounterRepo;
        this.dispatcher = dispatcher;
        this.logger = logger;
    }

    public async Task Load(int? encounterId)
    {
        if (encounterId == null)
            Encounter = null;
        else
        {
            var result = await encounterRepo.Get(encounterId.Value);
            // If the fetch fails, the previous encounter stays in place, yet listeners are still
            // notified below.
            if (result.Success)
                Encounter = result.Result;
        }
        
        logger.LogInformation("Load, Invoking EncounterChanged");
        // Here the handlers' tasks are not awaited, unlike in ProcessCommand.
        EncounterChanged?.Invoke(null);
    }

    public async Task<EncounterCommandResultStatus> ProcessCommand(CommandBase command)
    {
        logger.LogInformation("Processing Command: " + command.GetType().Name);
        var result = await dispatcher.DispatchCommand(Encounter, command);
        logger.LogInformation($"Command Result: {result.Status}");
        // Listeners hear of a command only when the dispatcher returns an encounter; otherwise
        // only the status goes back.
        if (result.LatestEncounter != null)
        {
            Encounter = result.LatestEncounter;
            // Walking the invocation list awaits each handler in turn, in subscription order,
            // whereas a plain Invoke would hand back only the last handler's task.
            if (EncounterChanged != null)
                foreach (var handler in EncounterChanged.GetInvocationList())
                    await ((Func<CommandBase?, Task>)handler)(command);
        }

        return result.Status;
    }

    public void StartFormDrag(FrmItemModel frmItem)
    {
        FormDragStart?.Invoke(frmItem);
    }

    public void EndFormDrag()
    {
        FormDragEnd?.Invoke();
    }
}
