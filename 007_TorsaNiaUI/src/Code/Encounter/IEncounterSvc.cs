/*
 * Declares the encounter service. It loads an encounter by nullable id, exposes the current
 * encounter and addendum mode, and processes commands into a result status. It raises events for
 * encounter changes, addendum mode changes, and the start and end of form drags, and StartFormDrag
 * and EndFormDrag are the matching calls.
 */
using System;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Forms;
using TorsaNia.UI.Code.Encounter.Commands;

namespace TorsaNia.UI.Code.Encounter;

public interface IEncounterSvc
{
    Task Load(int? encounterId);
    /// <summary>
    /// Handlers are asynchronous and receive the command, so the invocation must await each
    /// returned task.
    /// </summary>
    event Func<CommandBase, Task> EncounterChanged;
    event Action<FrmItemModel> FormDragStart;
    event Action FormDragEnd;
    EncounterModel Encounter { get; }
    bool AddendumMode { get; }
    /// <summary>
    /// Takes the new addendum mode as a bool and sits beside the AddendumModeChanged event.
    /// </summary>
    void SetAddendumModel(bool addendumModel);
    event Action AddendumModeChanged;
    Task<EncounterCommandResultStatus> ProcessCommand(CommandBase command);
    void StartFormDrag(FrmItemModel frmItem);
    void EndFormDrag();
}
