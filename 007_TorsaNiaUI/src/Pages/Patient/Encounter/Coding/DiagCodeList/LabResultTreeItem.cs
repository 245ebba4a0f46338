/*
 * Renders a lab result as a tree row whose context menu offers view/edit, delete, publish
 * toggling, task creation and viewing of assigned tasks. Initialization runs inside
 * ProcessingSvc.ShowAndInvoke and loads the view and edit preferences. It also sets up the base
 * class's delete and create-task permissions, which enable or disable the matching entries.
 * Editing, deleting and publishing are handed to LabResultActionSvc. After an edit or a publish
 * toggle the item raises OnEditorClose with the result id, and after a confirmed delete it raises
 * OnDelete, so the parent decides how to refresh. The task entries use the base CreateTask and
 * ViewTasks with the result id and the LabResult task type.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Lab;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class LabResultTreeItem : ServicesOrdersTreeItemBase
    {
        [Parameter]
        public LabResultModel Model { get; set; }

        [Inject]
        private LabResultActionSvc LabResultSvc { get; set; }

        [Parameter]
        public EventCallback<int> OnEditorClose { get; set; }

        [Parameter]
        public EventCallback OnDelete { get; set; }

        /// <summary>
        /// Both are set from preferences during initialization: canView enables View/Edit and
        /// canEdit enables the publish toggle.
        /// </summary>
        private bool canView;
        private bool canEdit;

        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // Both flags come from one GetMany call. This local dictionary is separate from
                // the base Prefs, which SetupDeletePref replaces with its own lookup.
                var prefs = (await PrefRepo.GetMany(PrefName.PatientLabResultView, PrefName.PatientLabResultEdit)).Result;

                canView = prefs.GetBoolPref(PrefName.PatientLabResultView);
                canEdit = prefs.GetBoolPref(PrefName.PatientLabResultEdit);

                await SetupDeletePref(PrefName.PatientLabResultDelete);
                await SetupCreateTaskPref(TaskType.LabResult);
            });
        }

        protected override void BuildRenderTree(RenderTreeBuilder __builder)
        {
            __builder.OpenComponent<ServicesOrdersTreeItemUIBase>(0);
            __builder.AddComponentParameter(1, "Description", Model.DisplayText);
            __builder.AddComponentParameter(2, "IconCssClass", "hi hi-lab");
            __builder.AddComponentParameter(3, "HideMenu", false);
            __builder.AddComponentParameter(4, "Enabled", (bool?)true);
            __builder.AddAttribute(5, "ContextMenuItems", (RenderFragment)(__builder2 =>
            {
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(6);
                __builder2.AddComponentParameter(7, "IconCssClass", "oi oi-pencil ");
                __builder2.AddComponentParameter(8, "Text", "View/Edit");
                __builder2.AddComponentParameter(9, "Enabled", canView);
                __builder2.AddComponentParameter(10, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, OpenEditor));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(11, "\r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(12);
                __builder2.AddComponentParameter(13, "IconCssClass", "oi oi-trash");
                __builder2.AddComponentParameter(14, "Text", "Delete");
                __builder2.AddComponentParameter(15, "Enabled", CanDelete);
                __builder2.AddComponentParameter(16, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, DoDelete));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(17, "\r\n         ");
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(18);
                // The label comes from the service for the current model, so it is worked out
                // again on each render.
                __builder2.AddComponentParameter(19, "Text", LabResultSvc.GetPublishText(Model));
                __builder2.AddComponentParameter(20, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, TogglePublish));
                __builder2.AddComponentParameter(21, "Enabled", canEdit);
                __builder2.AddComponentParameter(22, "BeginGroup", true);
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(23, " \r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(24);
                __builder2.AddComponentParameter(25, "Text", "Create Task");
                __builder2.AddComponentParameter(26, "BeginGroup", true);
                __builder2.AddComponentParameter(27, "IconCssClass", "oi oi-clipboard");
                __builder2.AddComponentParameter(28, "Enabled", CanCreateTask);
                __builder2.AddComponentParameter(29, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, _ => CreateTask(Model.LabResultId, TaskType.LabResult)));
                __builder2.CloseComponent();
                __builder2.AddMarkupContent(30, "\r\n\r\n        ");
                __builder2.OpenComponent<DevExpress.Blazor.DxContextMenuItem>(31);
                // Unlike the other entries, this one has no Enabled parameter, so no preference
                // controls viewing assigned tasks here.
                __builder2.AddComponentParameter(32, "Text", "Assigned Tasks");
                __builder2.AddComponentParameter(33, "IconCssClass", "oi oi-task");
                __builder2.AddComponentParameter(34, "Click", Microsoft.AspNetCore.Components.EventCallback.Factory.Create<DevExpress.Blazor.ContextMenuItemClickEventArgs>(this, _ => ViewTasks(Model.LabResultId, TaskType.LabResult)));
                __builder2.CloseComponent();
            }));
            __builder.CloseComponent();
        }

        private async Task OpenEditor()
        {
            // Both ids are unwrapped with Value, so the encounter must have a patient id and the
            // model must have a lab result id.
            var result = await LabResultSvc.OpenEditor(EncounterSvc.Encounter.PatientId.Value, Model.LabResultId.Value);

            // A null result leaves the current model in place; a non-null result replaces it, so
            // this row shows the edited data.
            if (result is not null)
            {
                Model = result;
            }

            // Raised whether or not the editor returned a model, so the parent is told after every
            // close.
            await OnEditorClose.InvokeAsync(Model.LabResultId.Value);
        }

        private async Task DoDelete()
        {
            // OnDelete is raised only when the service reports that the delete succeeded.
            if (await LabResultSvc.DoDelete(Model)) await OnDelete.InvokeAsync();
        }

        public async Task TogglePublish()
        {
            // The service receives the model, and the parent is then notified with the same id as
            // after an edit.
            await LabResultSvc.TogglePublish(Model);

            await OnEditorClose.InvokeAsync(Model.LabResultId.Value);
        }
    }
}
