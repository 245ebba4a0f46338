/*
 * Loads scenarios from the cached repository once, at initialization. It groups them by Category
 * into folder nodes sorted by name, each holding its scenarios sorted by name. The result appears
 * in a filterable tree view whose text, children and icon come from ScenarioViewTreeAdapter. Leaf
 * names become links unless the encounter is locked or finalized. Clicking a link asks for
 * confirmation, then sends an ApplyScenarioCommand through the cascaded encounter service.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Scenario;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Shared.Dialogs;
using System.Collections;

namespace TorsaNia.UI.Pages.Patient.Encounter.Scenarios;

public class ScenarioViewTreeAdapter
{
    public string        Name     { get; set; }
    /// <summary>
    /// Folder status depends only on having children, not on ScenarioId. A folder built in
    /// OnInitializedAsync always holds at least one scenario, because its name comes from an
    /// existing scenario's category.
    /// </summary>
    public bool          IsFolder => Items.Any();


    public int? ScenarioId { get; set; }
    public string IconCssClass
    {
        get
        {
            return IsFolder ? "oi oi-folder" : "oi oi-spreadsheet";
        }
    }
    public List<ScenarioViewTreeAdapter> Items { get; set; } = new List<ScenarioViewTreeAdapter>();
}

public class ScenarioList : PhsComponentBase
{
    #region Services

    [CascadingParameter]
    private IEncounterSvc EncounterSvc { get; set; }

    [Inject]
    private IDialogSvc DialogSvc { get; set; }

    [Inject]
    private ICachedScenarioViewRepo repo { get; set; }

    #endregion Services

    #region Properties

    /// <summary>
    /// Cleared and refilled rather than reassigned, so the tree keeps the same list instance.
    /// </summary>
    private readonly List<ScenarioViewTreeAdapter> Items = [];
    
    /// <summary>
    /// Null when no encounter service is cascaded; RenderNodeText then treats the encounter as
    /// unlocked.
    /// </summary>
    private EncounterModel Encounter => EncounterSvc?.Encounter;

    #endregion Properties

    #region Rendering

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "wrapper");

        if (Items != null)
        {
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "tree p-1");

            builder.OpenComponent<DxTreeView>(4);
            builder.AddComponentParameter(5, "Data", (IEnumerable)Items);
            builder.AddComponentParameter(6, "ShowFilterPanel", true);
            // With ParentBranch, matching nodes keep their ancestor folders visible. Filtering
            // starts only once two characters have been typed.
            builder.AddComponentParameter(7, "FilterMode", NavigationFilterMode.ParentBranch);
            builder.AddComponentParameter(8, "FilterMinLength", 2);
            builder.AddAttribute(9, "DataMappings", (RenderFragment)RenderDataMappings);
            // DataItem is cast back to the adapter type, which holds because Items contains only
            // adapters.
            builder.AddAttribute(10, "NodeTextTemplate", (RenderFragment<ITreeViewNodeInfo>)(node => nodeBuilder => RenderNodeText(nodeBuilder, (ScenarioViewTreeAdapter)node.DataItem)));
            builder.CloseComponent();

            builder.CloseElement();
        }

        builder.CloseElement();
    }

    private static void RenderDataMappings(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxTreeViewDataMapping>(0);
        builder.AddComponentParameter(1, "Children", nameof(ScenarioViewTreeAdapter.Items));
        builder.AddComponentParameter(2, "Text", nameof(ScenarioViewTreeAdapter.Name));
        builder.AddComponentParameter(3, "IconCssClass", nameof(ScenarioViewTreeAdapter.IconCssClass));
        builder.CloseComponent();
    }

    private void RenderNodeText(RenderTreeBuilder builder, ScenarioViewTreeAdapter item)
    {
        // Folders and every node of a locked or finalized encounter render as plain text, so no
        // scenario can be applied from them.
        if (item.IsFolder || (Encounter?.IsLockedOrFinalized ?? false))
        {
            builder.OpenElement(0, "span");
            builder.AddContent(1, item.Name);
            builder.CloseElement();
            return;
        }

        builder.OpenComponent<PhsNavLink>(2);
        builder.AddComponentParameter(3, "DoClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => ApplyScenario(item)));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(linkBuilder => linkBuilder.AddContent(5, item.Name)));
        builder.CloseComponent();
    }

    #endregion Rendering

    #region Component Life Cycle

    protected override async Task OnInitializedAsync()
    {
        var result = await repo.Get();

        if (result.Success)
        {
            // Clearing first means a repeated load does not duplicate folders.
            Items.Clear();

            var v = result.Result;

            // For example, categories "B", "A", "B" yield the folders "A" then "B". Each folder
            // then gathers its matching scenarios through a separate Where pass.
            foreach (var folderName in v.Select(v => v.Category).Distinct().OrderBy(v => v).ToList())
            {
                var folder = new ScenarioViewTreeAdapter();
                folder.Name = folderName;

                foreach (var item in v.Where(v => v.Category == folderName).OrderBy(s => s.Name))
                {
                    var d = new ScenarioViewTreeAdapter();
                    d.ScenarioId = item.ScenarioId;
                    d.Name = item.Name;
                    folder.Items.Add(d);
                }

                
                Items.Add(folder);
            }
        }
    }

    private async Task ApplyScenario(ScenarioViewTreeAdapter adatapter)
    {
        // Guards against nodes without a ScenarioId, such as folders.
        if (adatapter.ScenarioId.HasValue == false) return;

        var result = await DialogSvc.ShowConfirmation("Apply Scenario " + adatapter.Name + "?");

        // Any answer other than Ok abandons the apply.
        if (result != DialogResult.Ok)
        {
            return;
        }

        // The command's result status is not checked here.
        await EncounterSvc.ProcessCommand(new ApplyScenarioCommand() {ScenarioId = adatapter.ScenarioId.Value });
    }

    #endregion Component Life cycle
}
