/*
 * Wraps a grid's child content and applies a saved persistent layout to it, either the user's own
 * preference or, in config mode, a layout that an admin picks and edits by preference level and
 * record. After the first render with a LoadGridLayout delegate, the grid's current layout is
 * captured as the default and ConfigModeChanged runs. In config mode that loads the pref
 * definition once, builds the level list and fetches the lookup for the chosen level. Choosing a
 * record loads its admin layout. Outside config mode the user's preference is loaded once. Every
 * layout goes through LoadLayout(GridPersistentLayout), which adjusts the command column and
 * paging before handing it to the grid.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Config;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Admin;

public class GridConfigControl : PhsComponentBase, IDisposable
{
    [Parameter] 
    public string CssClass { get; set; }
    
    [Parameter]
    public RenderFragment ChildContent { get; set; }
    
    [Parameter, Required]
    public PrefName PrefName { get; set; }
    
    [Parameter]
    public Action ShowColumnChooser { get; set; }
    
    /// <summary>
    /// Read once after first render to capture the default layout, and read again on Save to get
    /// the layout being stored.
    /// </summary>
    [Parameter]
    public Func<GridPersistentLayout> GetGridLayout { get; set; }
    
    /// <summary>
    /// Without a delegate the component never becomes initialized, so its container stays hidden,
    /// and LoadLayout(layout) does nothing.
    /// </summary>
    [Parameter] 
    public EventCallback<GridPersistentLayout> LoadGridLayout { get; set; }
    
    /// <summary>
    /// Applied to the DataEditing column on every layout load, overriding whatever visibility the
    /// stored layout holds.
    /// </summary>
    [Parameter]
    public bool HideCommandColumn { get; set; }
    
    /// <summary>
    /// PageSize, PageIndex and ShowAllRows replace the stored paging values each time a layout is
    /// loaded.
    /// </summary>
    [Parameter]
    public int PageSize { get; set; }
    
    [Parameter]
    public int PageIndex { get; set; }
    
    [Parameter]
    public bool ShowAllRows { get; set; }
    
    [Parameter]
    public EventCallback GridLayoutApplied { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    
    [Inject] 
    private IDialogSvc DlgSvc { get; set; }
    
    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }
    
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    
    [Inject]
    private IAdminPrefRepo AdminPrefRepo { get; set; }
    
    [Inject]
    private LayoutConfigSvc GridConfigSvc { get; set; }

    /// <summary>
    /// Filled from the pref definition the first time config mode is entered, and holds only levels
    /// between MinLevel and MaxLevel.
    /// </summary>
    private List<EnumData> prefLevels = [];
    /// <summary>
    /// The grid's layout before any stored one is applied; used as the fallback when nothing is
    /// stored and as the source of the command column width.
    /// </summary>
    private GridPersistentLayout initialLayout = null;
    private PrefDefModel prefDef = null;
    /// <summary>
    /// defLoaded/defLoading keep the pref definition from being fetched twice, even if config mode
    /// toggles while a fetch is running.
    /// </summary>
    private bool defLoaded = false;
    private bool defLoading = false;
    /// <summary>
    /// userPrefLoaded/userPrefLoading do the same for the user preference fetch outside config
    /// mode.
    /// </summary>
    private bool userPrefLoaded = false;
    private bool userPrefLoading = false;
    private PrefLevel selectedLevel = PrefLevel.Institution;
    /// <summary>
    /// Null means no record is chosen, which hides the grid in config mode.
    /// </summary>
    private int? selectedLookupId = null;
    private bool initialized = false;
    /// <summary>
    /// Set while FetchData runs so that a second level change during a fetch is ignored.
    /// </summary>
    private bool loading = false;
    private LookupResult lookup = null;
    
    /// <summary>
    /// Outside config mode the grid always shows; in config mode it shows only after a record is
    /// selected.
    /// </summary>
    private bool ShowGrid => !GridConfigSvc.IsConfigMode || selectedLookupId != null;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", CssClass);
        // The whole container stays hidden until the first layout pass has finished, so the grid
        // isn't seen with its default layout first.
        builder.AddAttribute(2, "style", GetContainerStyle(initialized));

        builder.OpenElement(3, "div");
        // The toolbar is hidden with a class rather than left out of the tree, so toggling config
        // mode doesn't rebuild the surrounding markup.
        builder.AddAttribute(4, "class", GridConfigSvc.IsConfigMode ? "" : "d-none");
        builder.OpenComponent<DxToolbar>(5);
        builder.AddAttribute(6, "CssClass", "my-1");
        builder.AddAttribute(7, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
        builder.AddAttribute(8, "Items", (RenderFragment)BuildToolbarItems);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", ShowGrid ? "h-100" : "d-none");
        builder.AddContent(11, ChildContent);
        builder.CloseElement();

        builder.OpenElement(12, "div");
        // The prompt shows only when the grid is hidden, initialization has finished and no fetch
        // is running; for example, in config mode at Site level with no site picked.
        builder.AddAttribute(13, "class", ShowGrid || !initialized || loading ? "d-none" : "mt-3");
        builder.OpenComponent<PhsAlert>(14);
        builder.AddAttribute(15, "Message", "Please select a(n) " + EnumHelper.GetEnumDescription(selectedLevel));
        builder.AddAttribute(16, "Type", PhsAlertType.Info);
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();
    }

    private void BuildToolbarItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxToolbarItem>(0);
        builder.AddAttribute(1, "RenderStyle", ButtonRenderStyle.Primary);
        builder.AddAttribute(2, "Text", "Save Layout");
        builder.AddAttribute(3, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, Save));
        builder.CloseComponent();

        builder.OpenComponent<DxToolbarItem>(4);
        builder.AddAttribute(5, "BeginGroup", true);
        builder.AddAttribute(6, "Template", (RenderFragment<IToolbarItemInfo>)(context => levelBuilder =>
        {
            levelBuilder.OpenElement(0, "div");
            levelBuilder.AddAttribute(1, "class", "d-flex flex-row align-items-center h-100");
            levelBuilder.AddContent(2, "Pref Level: ");
            levelBuilder.OpenComponent<PhsComboEnum<PrefLevel>>(3);
            levelBuilder.AddAttribute(4, "Data", prefLevels);
            levelBuilder.AddAttribute(5, "ShowClearButton", false);
            levelBuilder.AddAttribute(6, "CssClass", "mx-1");
            levelBuilder.AddAttribute(7, "Value", selectedLevel);
            // A new level invalidates the current record, so FetchData clears selectedLookupId and
            // reloads the lookup for that level.
            levelBuilder.AddAttribute(8, "ValueChanged", EventCallback.Factory.Create<PrefLevel>(this, async value =>
            {
                selectedLevel = value;
                await FetchData();
            }));
            levelBuilder.AddAttribute(9, "ValueExpression", (Expression<Func<PrefLevel>>)(() => selectedLevel));
            levelBuilder.CloseComponent();
            levelBuilder.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxToolbarItem>(7);
        builder.AddAttribute(8, "Template", (RenderFragment<IToolbarItemInfo>)(context => lookupBuilder =>
        {
            lookupBuilder.OpenElement(0, "div");
            lookupBuilder.AddAttribute(1, "class", "d-flex flex-row align-items-center h-100");
            // Labels the record combo with the enum name of the selected level.
            lookupBuilder.AddContent(2, $"{selectedLevel}:");
            lookupBuilder.OpenComponent<PhsComboLookup>(3);
            lookupBuilder.AddAttribute(4, "Data", lookup);
            lookupBuilder.AddAttribute(5, "CssClass", "ms-1");
            lookupBuilder.AddAttribute(6, "Value", selectedLookupId);
            // Picking a record loads the admin layout stored for that level and record.
            lookupBuilder.AddAttribute(7, "ValueChanged", EventCallback.Factory.Create<int?>(this, async value =>
            {
                selectedLookupId = value;
                await LoadLayout();
            }));
            lookupBuilder.AddAttribute(8, "ValueExpression", (Expression<Func<int?>>)(() => selectedLookupId));
            lookupBuilder.CloseComponent();
            lookupBuilder.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxToolbarItem>(9);
        builder.AddAttribute(10, "Alignment", ToolbarItemAlignment.Right);
        builder.AddAttribute(11, "Text", "Show Column Chooser");
        // The column chooser and reset buttons are usable only while a grid is shown, so they are
        // hidden until a record is chosen.
        builder.AddAttribute(12, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, ShowColumnChooser));
        builder.AddAttribute(13, "BeginGroup", true);
        builder.AddAttribute(14, "Visible", ShowGrid);
        builder.CloseComponent();

        builder.OpenComponent<DxToolbarItem>(15);
        builder.AddAttribute(16, "Alignment", ToolbarItemAlignment.Right);
        builder.AddAttribute(17, "RenderStyle", ButtonRenderStyle.Danger);
        builder.AddAttribute(18, "Text", "Reset Layout");
        builder.AddAttribute(19, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, ResetLayout));
        builder.AddAttribute(20, "BeginGroup", true);
        builder.AddAttribute(21, "Visible", ShowGrid);
        builder.CloseComponent();
    }

    private string GetContainerStyle(bool init)
    {
        if (!init)
            return "display: none";

        // Config mode lays out two rows: the toolbar at its own height and the grid filling the
        // remaining space.
        return GridConfigSvc.IsConfigMode ? "display: grid !important; grid-template-columns: minmax(0, 1fr); grid-template-rows: min-content minmax(0, 1fr);" : "";
    }
    
    protected override void OnInitialized()
    {
        // Handler is removed in Dispose; the service raises the event when config mode is toggled.
        GridConfigSvc.ConfigModeChanged +=  DoConfigModeChanged;
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Initialization runs once. Until a LoadGridLayout delegate is present, each render
        // retries.
        if (initialized)
            return;

        if (LoadGridLayout.HasDelegate)
        {
            // Captured before any stored layout is applied, so it reflects the grid's own default
            // columns.
            if (GetGridLayout != null && initialLayout == null)
                initialLayout = GetGridLayout();
            
            await ConfigModeChanged(GridConfigSvc.IsConfigMode);
            
            initialized = true;
            StateHasChanged();
        }
    }

    private async Task FetchData()
    {
        if (loading)
            return;
        
        loading = true;

        // Cleared so that a record id from the previous level is never paired with the new level.
        selectedLookupId = null;
        
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            switch (selectedLevel)
            {
                case PrefLevel.User:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.User))).Result;
                    break;

                case PrefLevel.Role:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.DravivelRole))).Result;
                    break;

                case PrefLevel.Division:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.Division))).Result;
                    break;
                
                case PrefLevel.Site:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.Site))).Result;
                    break;

                // Institution is the only level whose record is picked automatically (the first
                // lookup entry), after which its layout is loaded; other levels wait for the user.
                case PrefLevel.Institution:
                    lookup = (await LookupRepo.Get(LookupArg.Make(LookupName.Inst))).Result;
                    selectedLookupId = lookup.First().Id;
                    await LoadLayout();
                    break;
            }
        });

        loading = false;
    }

    private void DoConfigModeChanged(bool isConfig)
    {
        // The event handler is synchronous, so the async work is started and not awaited.
        _ = ConfigModeChanged(isConfig);
    }

    private async Task ConfigModeChanged(bool isConfig)
    {
        if (isConfig)
        {
            // The pref definition is fetched only once per component instance.
            if (!defLoaded && !defLoading)
            {
                defLoading = true;
                
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    prefDef = (await AdminPrefRepo.GetPrefDef(PrefName)).Result;
                    prefLevels.Clear();

                    var levels = EnumHelper.GetData<PrefLevel>();

                    // Walks the enum data backwards, so prefLevels ends up in the reverse of
                    // EnumHelper's order. If MinLevel equals MaxLevel, only that single level is
                    // added.
                    for (int i = levels.Count - 1; i >= 0; i--)
                    {
                        PrefLevel level = (PrefLevel) levels[i].Id;
                        if (level >= prefDef.MinLevel && level <= prefDef.MaxLevel)
                        {
                            prefLevels.Add(levels[i]);
                        }
                    }

                    defLoading = false;
                    defLoaded = true;
                });
            }
            
            // Each entry into config mode starts again at Institution, which auto-selects a record
            // and loads its layout.
            selectedLevel = PrefLevel.Institution;
            await FetchData();
        }
        else
        {
            // The user preference is fetched once. If the result is unsuccessful, the grid keeps
            // its current layout, but the loaded flag is still set.
            if (LoadGridLayout.HasDelegate && !userPrefLoaded && !userPrefLoading)
            {
                userPrefLoading = true;
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var res = await PrefRepo.Get(PrefName);
                    if (res.Success)
                    {
                        await DeserializeAndLoad(res.Result);
                    }
                        
                    userPrefLoading = false;
                    userPrefLoaded = true;
                });
            }
        }

        StateHasChanged();
    }

    private async Task LoadLayout()
    {
        // Admin layouts load only in config mode with a record chosen.
        if (!GridConfigSvc.IsConfigMode || selectedLookupId == null)
            return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            FetchPrefModel arg = new FetchPrefModel
            {
                PrefName = PrefName.ToString(),
                PrefLevel = selectedLevel,
                RecordId1 = selectedLookupId
            };

            var res = await AdminPrefRepo.Get(arg);
            if (res.Success)
            {
                await DeserializeAndLoad(res.Result);
            }
            else
            {
                // An unsuccessful fetch reverts to the default layout, so the previous record's
                // layout isn't left on screen as if it belonged to this one.
                await LoadLayout(initialLayout);
            }
        });
        
        StateHasChanged();
    }

    private async Task DeserializeAndLoad(PrefDictionary dict)
    {
        // The layout JSON is stored in the dictionary under the same PrefName. A missing or empty
        // value falls back to the default layout.
        var layoutJson = dict.GetStringPref(PrefName);
        if (!string.IsNullOrEmpty(layoutJson))
        {
            await LoadLayout(JsonHelper.Deserialize<GridPersistentLayout>(layoutJson));
        }
        else
        {
            await LoadLayout(initialLayout);
        }
    }

    /// <summary>
    /// Stores the grid's current layout for the selected level and record. On success it clears the
    /// cached user pref for this PrefName.
    /// </summary>
    private async Task Save()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            UpdatePrefModel arg = new UpdatePrefModel
            {
                Value = GetGridLayout(),
                PrefName = PrefName.ToString(),
                PrefLevel = selectedLevel,
                RecordId1 = selectedLookupId,
            };

            var success = (await AdminPrefRepo.Update(arg)).Success;
            if (success)
            {
                PrefRepo.Clear(PrefName);
                MsgSvc.ShowSuccess("Layout Saved", "Success");
            }
        });
    }

    /// <summary>
    /// Stores a null value for the selected level and record, then shows the default layout. Only a
    /// Cancel result aborts.
    /// </summary>
    private async Task ResetLayout()
    {
        var result = 
            await DlgSvc.ShowConfirmation($"This will reset the layout for this {selectedLevel}", false, ConfirmLabels.YesNo, "Confirm");

        if (result == DialogResult.Cancel)
            return;
        
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            UpdatePrefModel arg = new UpdatePrefModel
            {
                Value = null,
                PrefName = PrefName.ToString(),
                PrefLevel = selectedLevel,
                RecordId1 = selectedLookupId,
            };

            var success = (await AdminPrefRepo.Update(arg)).Success;
            if (success)
            {
                PrefRepo.Clear(PrefName);
                MsgSvc.ShowSuccess("Layout Updated", "Success");
                await LoadLayout(initialLayout);
            }
        });
    }
    
    /// <summary>
    /// Unsubscribes from the config service so it no longer holds a reference to a disposed
    /// component.
    /// </summary>
    public void Dispose()
    {
        GridConfigSvc.ConfigModeChanged -=  DoConfigModeChanged;
    }

    /// <summary>
    /// Produces a copy of the layout in which the DataEditing column's visibility comes from
    /// HideCommandColumn, and its width comes from the default layout when that is non-empty. For
    /// example, a default width of "80px" and a stored width of "120px" load as "80px". Paging
    /// fields come from the parameters, then LoadGridLayout and GridLayoutApplied run in that
    /// order.
    /// </summary>
    private async Task LoadLayout(GridPersistentLayout layout)
    {
        if (!LoadGridLayout.HasDelegate || layout == null)
            return;

        string actionColWidth = null;
        foreach (var col in initialLayout.Columns)
        {
            if (col.ColumnType == GridPersistentLayoutColumnType.DataEditing)
            {
                actionColWidth = col.Width;
                break;
            }
        }

        // Columns go into a new list, so the collection of the layout passed in is never modified.
        // This matters because initialLayout itself is passed here.
        List<GridPersistentLayoutColumn> columns = new ();
        layout.Columns.ForEach(col =>
        {
            var width = col.Width;
            var visible = col.Visible;
            
            if (col.ColumnType == GridPersistentLayoutColumnType.DataEditing)
            {
                visible = !HideCommandColumn;

                if (!string.IsNullOrEmpty(actionColWidth))
                    width = actionColWidth;
            }
            
            columns.Add(col with
            {
                Visible = visible,
                Width = width,
            });
        });

        var layout2 = layout with
        {
            Columns = new GridPersistentLayoutCollection<GridPersistentLayoutColumn>(columns),
            PageSize = PageSize,
            PageIndex = PageIndex,
            ShowAllRows = ShowAllRows,
        };
        
        await LoadGridLayout.InvokeAsync(layout2);

        // Fires only after the grid has accepted the adjusted layout.
        if (GridLayoutApplied.HasDelegate)
        {
            await GridLayoutApplied.InvokeAsync();
        }
    }
}
