/*
 * Renders the report workplace at /reports: a page title, a splitter with a collapsible report
 * list pane and a pane holding report parameters above a viewer, and a layout breakpoint that
 * tracks screen size. Selecting an entry in the list stores it and clears the viewer; running it
 * fetches the report through the repository with the entered parameters, hands the result to the
 * viewer and enables docking. The viewer is reached through a captured component reference, so the
 * handlers rely on it having been rendered first.
 */
using TorsaNia.UI.Shared;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Report;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Blazor;

namespace TorsaNia.UI.Pages.Report
{
    [Route("/reports")]
    public class ReportWP : PhsComponentBase
    {
        [Inject] IEndUserReportRepo Repo { get; set; }

        private ReportViewer reportViewer;
        private ReportViewModel SelectedReport { get; set; }

        private bool MediumUp { get; set; }

        /// <summary>
        /// The breakpoint is active on medium, large and extra-large devices, and its state feeds
        /// MediumUp.
        /// </summary>
        private DevExpress.Blazor.DeviceSize TargetSizes { get => DevExpress.Blazor.DeviceSize.Medium | DevExpress.Blazor.DeviceSize.Large | DevExpress.Blazor.DeviceSize.XLarge; }

        /// <summary>
        /// On wider screens the list sits beside the report, and on narrower screens the panes are
        /// stacked vertically.
        /// </summary>
        private DevExpress.Blazor.Orientation Orientation => MediumUp ? DevExpress.Blazor.Orientation.Horizontal : DevExpress.Blazor.Orientation.Vertical;

        private bool EnableDock { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<PhsPageTitle>(0);
            builder.AddComponentParameter(1, "Title", "Report Workplace");
            builder.CloseComponent();

            builder.OpenComponent<DxSplitter>(3);
            builder.AddComponentParameter(4, "Orientation", Orientation);
            builder.AddAttribute(5, "Panes", (RenderFragment)(panes =>
            {
                panes.OpenComponent<DxSplitterPane>(6);
                panes.AddComponentParameter(7, "AllowCollapse", true);
                panes.AddComponentParameter(8, "Size", "15%");
                panes.AddAttribute(9, "ChildContent", (RenderFragment)(listPane =>
                {
                    listPane.OpenComponent<ReportList>(10);
                    listPane.AddComponentParameter(11, "SelectedReportChanged",
                        EventCallback.Factory.Create<ReportViewModel>(this, ReportChanged));
                    listPane.CloseComponent();
                }));
                panes.CloseComponent();

                panes.OpenComponent<DxSplitterPane>(13);
                panes.AddAttribute(14, "ChildContent", (RenderFragment)(reportPane =>
                {
                    reportPane.OpenElement(15, "div");
                    reportPane.AddAttribute(16, "class", "param-report-container");

                    reportPane.OpenComponent<ReportParameters>(18);
                    reportPane.AddComponentParameter(19, "Report", SelectedReport);
                    reportPane.AddComponentParameter(20, "RunReportClicked",
                        EventCallback.Factory.Create<List<ParameterPromptModel>>(this, RunReportClicked));
                    reportPane.AddComponentParameter(21, "EnableDock", EnableDock);
                    reportPane.AddComponentParameter(22, "RequestDock",
                        EventCallback.Factory.Create(this, () => { reportViewer.Dock(); }));
                    reportPane.CloseComponent();

                    reportPane.OpenComponent<ReportViewer>(24);
                    // Stores the rendered ReportViewer instance so the handlers can call
                    // ClearViewer, Setup and Dock on it.
                    reportPane.AddComponentReferenceCapture(25, value => reportViewer = (ReportViewer)value);
                    reportPane.CloseComponent();

                    reportPane.CloseElement();
                }));
                panes.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<DxLayoutBreakpoint>(27);
            builder.AddComponentParameter(28, "DeviceSize", TargetSizes);
            builder.AddComponentParameter(29, "IsActive", MediumUp);
            builder.AddComponentParameter(30, "IsActiveChanged",
                EventCallback.Factory.Create<bool>(this, value => { MediumUp = value; }));
            builder.CloseComponent();
        }

        private void ReportChanged(ReportViewModel rep)
        {
            // Folders and null selections both leave SelectedReport null, so the parameter pane
            // receives null and a run request does nothing.
            SelectedReport = rep != null && !rep.IsFolder ? rep : null;
            reportViewer.ClearViewer();
            // Docking stays off until the newly selected report has been run successfully.
            EnableDock = false;
        }

        private async Task RunReportClicked(List<ParameterPromptModel> parameters)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                if (SelectedReport == null)
                {
                    return;
                }

                // Id is read with .Value, so a selected report whose Id is null throws here.
                var result = await Repo.Get(SelectedReport.Id.Value, parameters);
                if (!result.Success)
                {
                    // On failure the viewer keeps its cleared or previous content, and docking is
                    // not enabled.
                    return;
                }

                await reportViewer.Setup(result.Result, "temp.pdf", SelectedReport?.Name);
                // Only a successful setup turns on the dock option passed to ReportParameters.
                EnableDock = true;
            });
        }
    }
}
