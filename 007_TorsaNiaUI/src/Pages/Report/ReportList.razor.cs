/*
 * Shows the report catalogue as a filterable tree and reports the user's pick to the parent. Items
 * are fetched once when the component initializes and are handed to a DevExpress tree view. The
 * mapping fragment tells the tree which properties hold child nodes, captions and icons. Selecting
 * a node raises SelectedReportChanged with the chosen report, or with null when a folder is
 * picked, so the parent can bind to SelectedReport.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Messages;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Report
{
    public class ReportList : PhsComponentBase
    {
        [Parameter]
        public ReportViewModel SelectedReport { get; set; }

        [Parameter]
        public EventCallback<ReportViewModel> SelectedReportChanged { get; set; }

        [Inject]
        IReportViewRepo repo { get; set; }

        List<ReportViewModel> Items { get; set; } = new List<ReportViewModel>();

        private DxTreeView treeView;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "wrapper");
            // If the repository result is null, the wrapper div renders empty and no tree is
            // shown.
            if (Items != null)
            {
                builder.OpenElement(3, "div");
                builder.AddAttribute(4, "class", "tree p-1");
                builder.OpenComponent<DxTreeView>(6);
                builder.AddComponentParameter(7, "Data", Items);
                builder.AddComponentParameter(8, "ShowFilterPanel", true);
                builder.AddComponentParameter(9, "FilterMode", NavigationFilterMode.ParentBranch);
                // Filtering starts only once at least two characters are typed. ParentBranch keeps
                // the ancestors of matching nodes visible so matches stay in context.
                builder.AddComponentParameter(10, "FilterMinLength", 2);
                builder.AddComponentParameter(11, "AllowSelectNodes", true);
                builder.AddComponentParameter(12, "SelectionChanged", EventCallback.Factory.Create<TreeViewNodeEventArgs>(this, DoSelectionChanged));
                builder.AddComponentParameter(13, "DataMappings", (RenderFragment)RenderDataMappings);
                builder.AddComponentReferenceCapture(18, value => treeView = (DxTreeView)value);
                builder.CloseComponent();
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        private void RenderDataMappings(RenderTreeBuilder builder)
        {
            // Property names are passed as strings, so renaming the matching members of
            // ReportViewModel silently breaks the tree's nesting, captions or icons.
            builder.OpenComponent<DxTreeViewDataMapping>(14);
            builder.AddComponentParameter(15, "Children", "Items");
            builder.AddComponentParameter(16, "Text", "Name");
            builder.AddComponentParameter(17, "IconCssClass", "IconCssClass");
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // This runs once per component instance, and the list is not reloaded when parameters
            // change.
            Items = (await repo.Get()).Result;
        }

        private void DoSelectionChanged(TreeViewNodeEventArgs obj)
        {
            SelectedReport = obj.NodeInfo.DataItem as ReportViewModel;
            // Folders are not runnable reports, so selecting one clears the selection instead of
            // passing the folder on.
            if (SelectedReport != null && SelectedReport.IsFolder)
            {
                SelectedReport = null;
            }

            SelectedReportChanged.InvokeAsync(SelectedReport);
        }
    }
}
