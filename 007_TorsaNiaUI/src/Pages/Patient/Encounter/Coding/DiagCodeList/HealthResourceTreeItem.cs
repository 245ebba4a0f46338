/*
 * Renders one patient-health resource as a tree row with View and Delete context-menu entries.
 * Initialization reads the delete preference through the base class, which sets CanDelete and so
 * enables or disables Delete. View loads the full resource record by its id and passes its
 * contents, file name and name to the image viewer dialog. Delete sends a
 * DeleteHealthResourceCommand through the base DoAction, which raises OnSuccess only when the
 * encounter service reports success.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter.Commands;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class HealthResourceTreeItem : ServicesOrdersTreeItemBase
    {
        [Parameter]
        public EncounterPatientHealthModel Model { get; set; }

        [Inject]
        private IDialogSvc dlgSvc { get; set; }

        [Inject]
        private ICachedLookupRepo lookupRepo { get; set; }

        /// <summary>
        /// The integer arguments are Blazor sequence numbers used to compare renders; each must
        /// stay fixed for its source position, so new frames need fresh numbers rather than a
        /// renumbering of existing ones.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
            __builder.AddComponentParameter(1, "Description", Model.Name);
            __builder.AddComponentParameter(2, "IconCssClass", "hi hi-health-rec");
            __builder.AddAttribute(3, "ContextMenuItems", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(4);
                __builder2.AddComponentParameter(5, "IconCssClass", "oi oi-pencil ");
                __builder2.AddComponentParameter(6, "Text", "View");
                __builder2.AddComponentParameter(7, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => DoView()));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(8, "\r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(9);
                __builder2.AddComponentParameter(10, "IconCssClass", "oi oi-trash");
                __builder2.AddComponentParameter(11, "Text", "Delete");
                __builder2.AddComponentParameter(12, "Enabled", CanDelete);
                __builder2.AddComponentParameter(13, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, () => DoAction(new DeleteHealthResourceCommand(Model))));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        protected override async Task OnInitializedAsync()
        {
            await SetupDeletePref(PrefName.EncounterPatientHealthResourceDelete);
        }

        protected async Task DoView()
        {
            // Declared outside the lambda so the loaded record is still available after
            // ShowAndInvoke returns; it stays null if the lookup gives no result, and the viewer
            // is then skipped.
            HealthResourceModel hrModel = null;
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Value requires HealthResourceId to be set; a null id throws
                // InvalidOperationException before any lookup is made.
                var hrResult = await lookupRepo.FullModel<HealthResourceModel>(Model.HealthResourceId.Value);
                hrModel = hrResult.Result;
                
            });

            if (hrModel is not null)
            {
                // The viewer is opened after ShowAndInvoke has completed, not inside the wrapped
                // lambda.
                await dlgSvc.ShowImageViewerDlg(hrModel.Contents, hrModel.FileName, hrModel.Name);
            }
        }
    }
}
