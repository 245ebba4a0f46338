/*
 * Gives a component what it needs to be docked: a docked flag, a settable hash code, a callback
 * for removing its page, and a dirty check.
 */
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Docking;

public interface IDockable
{
    bool IsDocked { get; set; }
    int HashCode { get; set; }
    EventCallback<RemovePageActionArgs> RemovePageAction { get; set; }
    bool IsDirty();
}
