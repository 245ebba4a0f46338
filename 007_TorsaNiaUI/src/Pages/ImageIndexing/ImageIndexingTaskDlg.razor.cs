/*
 * Edits a task through an embedded TaskEditor inside OkCancelChrome. On initialization
 * AcceptChanges is called on the incoming Task. OK asks the editor to save and passes the
 * resulting task list to the chrome's Select.
 */
using Blazored.LocalStorage;

using DevExpress.Blazor;

using HtmlAgilityPack;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;

using Newtonsoft.Json;

using TorsaNia.UI.Code;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Pages.Tasks;
using TorsaNia.UI.Shared.Dialogs;


namespace TorsaNia.UI.Pages.ImageIndexing
{
    //ImageIndexingTaskDlg
    public partial class ImageIndexingTaskDlg : DialogComponentBase
    {
        [Parameter]
        public TaskModel Task { get; set; }

        protected override void OnInitialized()
        {
            Task.AcceptChanges();
        }

        private TaskEditor taskEditor;

        private async Task OkClicked()
        {
            List<TaskModel> result = await taskEditor.Save();
            // A null or empty save result returns early, so Select is never called with nothing
            // saved.
            if (result is null || result.Any() is false) return;

            await dlgRef.Select(result);
        }

        private OkCancelChrome dlgRef;
    }
}
