using DevExpress.Blazor;
using DevExpress.Blazor.Internal;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.StdCommands;

namespace TorsaNia.UI.Shared;

/// <summary>
/// Dev Express/"Standard" commands for Views.
/// </summary>
public class StdCommands : ComponentBase
{
    //IF YOU CHANGE ANYTHING IN THIS COMPONENT YOU'LL NEED TO UPDATE 'ShouldEnable' TO FILTER OUT HIDDEN BUTTONS
    /// <summary>
    /// Override on CommandContainer class.
    /// </summary>
    [Parameter]
    public string CssClass { get; set; }

    /// <summary>Event fires after one of the standard commands has been completed.</summary>
    [Parameter]
    public EventCallback<StdCommandEventArg> CommandClicked { get; set; }

    /// <summary>Prefs used to determine what should be enabled on the view.</summary>
    [Parameter]
    public EntityPrefDictionary EntityPrefs { get; set; }

    /// <summary>Default = true</summary>
    [Parameter]
    public bool AddEnabled { get; set; } = true;

    /// <summary>Default = true</summary>
    [Parameter]
    public bool SaveEnabled { get; set; } = true;

    /// <summary>Default = true</summary>
    [Parameter]
    public bool DeleteEnabled { get; set; } = true;

    /// <summary>Default = true</summary>
    [Parameter]
    public bool AuditEnabled { get; set; } = true;

    /// <summary>If the entire control should be disable (Copy/Saving/etc...)</summary>
    [Parameter]
    public bool Disable { get; set; } = false;

    /// <summary>If <see cref="EntityPrefs"/> is set, then this model must also be set.</summary>
    [Parameter]
    public Code.Data.EntityModelBase EntityModel { get; set; }

    /// <summary>
    /// Only exposes the given commands. If this collection isn't null,
    /// then things that are hidden with <see cref="EntityPrefs"/> will be shown.
    /// </summary>
    [Parameter]
    public IList<StdCommand> ShowOnly { get; set; }

    /// <summary>Any additional UI elements that you want to place in with the standard commands.</summary>
    [Parameter]
    public RenderFragment ChildContent { get; set; }

    /// <summary>
    /// Together these keep a second command from starting while one is still running. The button
    /// that is running is disabled through ShouldEnable.
    /// </summary>
    private object lockObj = new();
    private StdCommand? currentCommand;

    /// <summary>Contains the enable state of visible command buttons.</summary>
    private Dictionary<StdCommand, bool> VisibleState { get; set; } = new();

    /// <summary>Creates the standard commands component.</summary>
    public StdCommands()
    {
        Enum.GetValues<StdCommand>()
            .ForEach(e => VisibleState[e] = true);
    }

    /// <summary>
    /// Each button keeps fixed sequence numbers, so hiding one through ShowOnly does not make
    /// Blazor mismatch the others when it diffs.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CommandContainer>(0);
        builder.AddComponentParameter(1, "CssClass", CssClass);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
        {
            if (ShouldShow(StdCommand.Add))
            {
                content.OpenComponent<DxButton>(3);
                content.AddComponentParameter(4, "Text", "Add");
                content.AddComponentParameter(5, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ItemClick(StdCommand.Add)));
                content.AddComponentParameter(6, "Enabled", ShouldEnable(StdCommand.Add));
                content.AddComponentParameter(7, "RenderStyle", ButtonRenderStyle.Secondary);
                content.CloseComponent();
            }

            if (ShouldShow(StdCommand.Save))
            {
                content.OpenComponent<DxButton>(8);
                content.AddComponentParameter(9, "Text", "Save");
                content.AddComponentParameter(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ItemClick(StdCommand.Save)));
                content.AddComponentParameter(11, "Enabled", ShouldEnable(StdCommand.Save));
                content.AddComponentParameter(12, "RenderStyle", ButtonRenderStyle.Primary);
                content.CloseComponent();
            }

            if (ShouldShow(StdCommand.Delete))
            {
                content.OpenComponent<DxButton>(13);
                content.AddComponentParameter(14, "Text", "Delete");
                content.AddComponentParameter(15, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => ItemClick(StdCommand.Delete)));
                content.AddComponentParameter(16, "Enabled", ShouldEnable(StdCommand.Delete));
                content.AddComponentParameter(17, "RenderStyle", ButtonRenderStyle.Secondary);
                content.CloseComponent();
            }

            content.AddContent(18, ChildContent);
        }));
        builder.CloseComponent();
    }

    /// <summary>Determines if the given command should be enabled.</summary>
    public bool ShouldEnable(StdCommand cmd)
    {
        // Checks run in a fixed order: whole-control Disable, then the running command, then the
        // explicit per-command flag, then EntityPrefs. Any false stops the chain.
        if (Disable)
            return false;

        // The command being run is disabled until its handler finishes, which blocks a double
        // click on the same button.
        if (cmd == currentCommand)
            return false;

        //Some are overriden when the container component has button (ie. copy doesn't have enable/disable for new items)
        var enabled = true;

        switch (cmd)
        {
            case StdCommand.Add:
                enabled = AddEnabled;
                break;
            case StdCommand.Save:
                enabled = SaveEnabled;
                break;
            case StdCommand.Delete:
                enabled = DeleteEnabled;
                break;
            case StdCommand.Audit:
                enabled = AuditEnabled;
                break;
        }

        if (enabled == false)
            return false;

        //If prefs weren't passed in, just go ahead and allow access
        if (EntityPrefs == null)
            return true;

        // A new model cannot be added to, deleted or audited. For an existing or missing model
        // these depend only on the prefs.
        switch (cmd)
        {
            case StdCommand.Add:
                return !(EntityModel?.IsNew == true) && EntityPrefs.CanAdd;
            case StdCommand.Save:
                // Saving a new record is an add, so it needs CanAdd rather than CanEdit.
                if (EntityModel?.IsNew == true)
                    return EntityPrefs.CanAdd;

                if (EntityModel?.IsNew == false)
                    return EntityPrefs.CanEdit;

                //We don't know which so look for either
                return EntityPrefs.CanAdd || EntityPrefs.CanEdit;
            case StdCommand.Delete:
                return !(EntityModel?.IsNew == true) && EntityPrefs.CanDelete;
            case StdCommand.Audit:
                return !(EntityModel?.IsNew == true) && EntityPrefs.CanAudit;
        }

        // Reached only by commands not listed above, and those stay disabled whenever prefs are
        // supplied.
        return false;
    }

    /// <summary>Determines if the given command should be shown.</summary>
    public bool ShouldShow(StdCommand cmd)
        => ShowOnly == null || ShowOnly.Contains(cmd);

    /// <summary>
    /// Claims the command under the lock, so only the first of two overlapping clicks proceeds. Any
    /// later click returns without doing anything.
    /// </summary>
    private async void ItemClick(StdCommand command)
    {
        lock (lockObj)
        {
            //Single threaded
            if (currentCommand != null)
                return;

            currentCommand = command;
        }

        try
        {
            if (currentCommand != null)
            {
                // The command value is copied into the event argument before awaiting. The handler
                // receives it even though currentCommand is cleared afterwards.
                var arg = new StdCommandEventArg { Command = currentCommand.Value };
                await CommandClicked.InvokeAsync(arg);
            }
        }
        finally
        {
            // Runs even when the handler throws, so the buttons are released and re-rendered as
            // enabled again.
            currentCommand = null;
            StateHasChanged();
        }
    }
}
