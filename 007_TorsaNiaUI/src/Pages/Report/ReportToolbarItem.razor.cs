using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Report;
using TorsaNia.UI.Code.Report;

namespace TorsaNia.UI.Pages.Report
{
    /// <summary>
    /// Toolbar button that expands into one item per report available for PublishContexts. Clicking
    /// an item prints that report for the current patient or visit.
    /// </summary>
    public class ReportToolbarItem : DxToolbarItem
    {
        [Inject]
        public ICachedReportViewRepo ViewRepo { get; set; }

        [Inject]
        public IEndUserReportSvc EndUserReportSvc { get; set; }

        [Parameter]
        public List<ReportPublishContext> PublishContexts { get; set; } = new List<ReportPublishContext>();

        [Parameter]
        public int? PatientId { get; set; }

        [Parameter]
        public int? EncounterId { get; set; }
        
        private List<ReportViewModel> reports = new List<ReportViewModel>();

        protected override async Task OnInitializedAsync()
        {
            // The report list is read once, on initialization. Later changes to PublishContexts do
            // not rebuild the items.
            this.reports = (await ViewRepo.Get(this.PublishContexts)).Result;
            
            // Now create a render fragment that packages up a bunch of reports, each as a button that prints that
            // the report:
            this.Items = itemBuilder =>
            {
                // The sequence counter restarts at 0 on every render and goes up by 6 for each
                // report: 0 to 5, then 6 to 11, and so on. Reordering the report list therefore
                // changes every sequence number after the moved item.
                int i = 0;
                foreach (var report in reports)
                {
                    // Copy the report object so that it gets a unique instance in each iteration. We are going to
                    // be using it in an anonymous function, and we want the value it has at the time the iteration
                    // happens, so it can't change on us - thus, copy it :
                    // This solution from GitHub
                    // https://github.com/OrchardCMS/OrchardCore/issues/11372
                    // Markup for drop-down item from here
                    // https://github.com/DevExpress-Examples/blazor-drop-down-button-add-items-from-data-source
                    // It's a variation from the form designer, but the concept is the same...
                    var reportLocal = report;
                    itemBuilder.OpenComponent<DxToolbarItem>(i++);
                    itemBuilder.AddAttribute(i++, nameof(DxToolbarItem.Text), reportLocal.Name);
                    itemBuilder.AddAttribute(i++, nameof(DxToolbarItem.Click),
                        EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this,
                            (ToolbarItemClickEventArgs _) => this.PrintReport(reportLocal)));
                    itemBuilder.AddAttribute(i++, nameof(DxToolbarItem.CssClass), "w-100");
                    itemBuilder.AddAttribute(i++, nameof(DxToolbarItem.Id), reportLocal.Id.ToString());
                    itemBuilder.AddAttribute(i++, nameof(DxToolbarItem.Tooltip), reportLocal.Description);
                    itemBuilder.CloseComponent();
                }
            };

            this.Text = "Reports";
            this.IconCssClass = "oi oi-print";
        }

        /// <summary>
        /// Patient-context reports use PatientId. Every other context uses EncounterId.
        /// </summary>
        private void PrintReport(ReportViewModel report)
        {
            int? targetDataKey = report.PublishContext == ReportPublishContext.Patient
                ? this.PatientId
                : this.EncounterId;

            // With no key for the chosen context, the click quietly does nothing.
            if (targetDataKey == null) return; // should not occur given the way this component's used...

            this.EndUserReportSvc.ShowContextReport(report, targetDataKey.Value);
        }
    }
}
