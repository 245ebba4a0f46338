/*
 * Shows a dialog with two tabs listing the audit history of one entity, identified by EntityName
 * and EntityId: one tab for application audits and one for data audits. Application audits load
 * when the component initializes. Data audits load only when their tab is first selected, and a
 * list that is already set is not fetched again. The tab strip carries only titles. The grid or
 * empty-state alert for the active tab renders beneath it, chosen from ActiveTabIndex and the
 * loaded lists.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Audit;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Audit
{
    public class EntityAuditDlg : DialogComponentBase
    {
        [Parameter]
        public string EntityName { get; set; }

        [Parameter]
        public int EntityId { get; set; }

        /// <summary>
        /// 0 selects the application audit tab and 1 the data audit tab. The index changes only
        /// after the selected tab's list has been requested.
        /// </summary>
        private int ActiveTabIndex = 0;

        /// <summary>
        /// Null means the list has not been loaded yet, while an empty list means it loaded with no
        /// rows.
        /// </summary>
        public List<DataAuditModel> DataAudits { get; set; }
        public List<AppAuditModel> AppAudits { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkChrome>(0);
            builder.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenComponent<DxTabs>(2);
                content.AddComponentParameter(3, "ActiveTabIndex", ActiveTabIndex);
                content.AddComponentParameter(4, "ActiveTabIndexChanged",
                    EventCallback.Factory.Create<int>(this, new Func<int, Task>(OnActiveTabIndexChanged)));
                content.AddAttribute(5, "ChildContent", (RenderFragment)(tabs =>
                {
                    tabs.OpenComponent<DxTabPage>(6);
                    tabs.AddComponentParameter(7, "Text", "Application Audits");
                    tabs.CloseComponent();
                    tabs.OpenComponent<DxTabPage>(8);
                    tabs.AddComponentParameter(9, "Text", "Data Audits");
                    tabs.CloseComponent();
                }));
                content.CloseComponent();

                // While the active tab's list is still null, nothing renders below the tabs. An
                // empty list shows an alert instead of an empty grid.
                if (ActiveTabIndex == 0 && AppAudits != null)
                {
                    if (AppAudits.Count == 0)
                    {
                        content.OpenComponent<CyvirenAlert>(10);
                        content.AddComponentParameter(11, "CssClass", "mt-3");
                        content.AddComponentParameter(12, "Message", "No Application Audits");
                        content.CloseComponent();
                    }
                    else
                    {
                        content.OpenComponent<AppAuditList>(13);
                        content.AddComponentParameter(14, "AppAudits", AppAudits);
                        content.CloseComponent();
                    }
                }
                else if (ActiveTabIndex == 1 && DataAudits != null)
                {
                    if (DataAudits.Count == 0)
                    {
                        content.OpenComponent<CyvirenAlert>(15);
                        content.AddComponentParameter(16, "CssClass", "mt-3");
                        content.AddComponentParameter(17, "Message", "No Data Audits");
                        content.CloseComponent();
                    }
                    else
                    {
                        content.OpenComponent<DataAuditList>(18);
                        content.AddComponentParameter(19, "DataAudits", DataAudits);
                        content.CloseComponent();
                    }
                }
            }));
            builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            // Get the initial app audits
            AppAudits = (await AuditRepo.GetAppAudits(EntityName, EntityId)).Result;
        }

        /// <summary>
        /// Fetches the newly selected tab's list on its first visit, inside
        /// ProcessingSvc.ShowAndInvoke, and sets ActiveTabIndex as the last step.
        /// </summary>
        private async Task OnActiveTabIndexChanged(int index)
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // If app audits haven't been retrieved yet and that tab is focused, get them from the DB
                if (index == 0 && AppAudits == null)
                {
                    var appAuditResult = await AuditRepo.GetAppAudits(EntityName, EntityId);
                    AppAudits = appAuditResult.Result;
                }

                // If data audits haven't been retrieved yet and that tab is focused, get them from the DB
                if (index == 1 && DataAudits == null)
                {
                    var dataAuditResult = await AuditRepo.GetDataAudits(EntityName, EntityId);
                    DataAudits = dataAuditResult.Result;
                }
                
                // The index is assigned only after the fetch has completed, so the render that
                // follows finds the selected tab's list already set.
                ActiveTabIndex = index;
            });
        }
        
        /// <summary>
        /// Supplies both audit queries. Each call returns a wrapper whose Result property holds the
        /// list.
        /// </summary>
        [Inject]
        private IAuditRepo AuditRepo { get; set; }
    }
}
