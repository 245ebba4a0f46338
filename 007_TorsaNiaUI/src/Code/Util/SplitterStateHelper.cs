/*
 * Saves and restores a Telerik splitter's pane layout in browser local storage under the given
 * key. Splitter must be set before SaveSettings, and before LoadSettings can apply anything. Both
 * methods read IsCollapsed from the second pane, so the splitter needs at least two panes.
 */
using Blazored.LocalStorage;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Code.Util;

public class SplitterStateHelper
{
    private readonly ILocalStorageService storageSvc;
    private readonly string key;
    private SplitterState splitterState;
    public bool IsCollapsed { get; set; }
    public bool SettingsLoaded { get; set; }
    public TelerikSplitter Splitter { get; set; }

    public SplitterStateHelper(ILocalStorageService storageSvc, string key)
    {
        this.storageSvc = storageSvc;
        this.key = key;
    }

    public async Task SaveSettings()
    {
        splitterState = Splitter.GetState();
        IsCollapsed = splitterState.Panes[1].Collapsed;
        await this.storageSvc.SetItemAsync(key, splitterState);
    }

    public async Task LoadSettings()
    {
        if
        (
            (!await this.storageSvc.ContainKeyAsync(key)) ||
            ((await this.storageSvc.GetItemAsync<SplitterState>(key)) == null)
        )
        {
            // With nothing stored, the splitter keeps its layout, but loading still counts as
            // done.
            SettingsLoaded = true;
            return;
        }

        if (Splitter == null)
        {
            // If the splitter is missing, SettingsLoaded stays false and a later call can still
            // apply the stored state.
            return;
        }

        splitterState = await storageSvc.GetItemAsync<SplitterState>(key);
        SettingsLoaded = true;
        // Stored state with fewer than two panes is replaced by the splitter's current state, so
        // Panes[1] exists below.
        if (splitterState == null || splitterState.Panes.Count < 2)
        {
            splitterState = Splitter.GetState();
        }
        IsCollapsed = splitterState.Panes[1].Collapsed;
        Splitter.SetState(splitterState);
    }
}
