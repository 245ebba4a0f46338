using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Newtonsoft.Json;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Code.Tasks;
using TorsaNia.UI.Code.Data.Prefs;
using SignButtonInfo = TorsaNia.UI.Code.Tasks.SignButtonInfo;

namespace TorsaNia.UI.Pages.Patient
{
    /// <summary>
    /// Toolbar that shows the child content, then a sign button, a Create Task button and an
    /// Assigned Tasks button. The three task buttons appear only when TaskType is set.
    /// </summary>
    public class PatientWPToolbar : PhsComponentBase
    {
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        [Parameter]
        public TaskType? TaskType { get; set; }

        [Parameter]
        public int? SourceObjectId { get; set; }

        [Parameter]
        public int? TaskId { get; set; }

        private bool canCreateTask = false;

        [Inject]
        private PatientWorkPlaceStateSvc StateSvc { get; set; }

        [Inject]
        private ITaskFinderViewRepo TaskFinderViewRepo { get; set; }

        [Inject]
        private ITaskRepo TaskRepo { get; set; }

        [Inject]
        private TaskSvc TaskSvc { get; set; }

        [Inject]
        private ICachedPrefRepo PrefRepo { get; set; }

        // Updated on component init and when new sourceobjectId is provided, or destination button is clicked
        private SignButtonInfo SignButtonInfo { get; set; }

        // SourceObjectIdValid boolean
        // represents whether the source object id passed is valid.
        private bool SourceObjectIdValid => SourceObjectId.HasValue && SourceObjectId != 0;

        // data for the tasktype.  
        private string taskTypeDesc => EnumHelper.GetEnumDescription(TaskType);

        // keep track of task vm
        private TaskFinderViewModel currentTaskVM;

        // toolbar holding the child content, the sign button and the task buttons
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "style", "min-height:30px");
            builder.OpenComponent<DxToolbar>(2);
            builder.AddAttribute(3, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
            builder.AddAttribute(4, "SizeMode", SizeMode.Medium);
            builder.AddAttribute(5, "Items", new RenderFragment(BuildToolbarItems));
            builder.CloseComponent();
            builder.CloseElement();
        }

        // items are only shown once the component has rendered
        private void BuildToolbarItems(RenderTreeBuilder builder)
        {
            // Nothing is emitted until OnAfterRender has set rendered, so the first render is an
            // empty toolbar. The items show on a later render, such as the StateHasChanged from
            // RefreshSignButton.
            if (rendered)
            {
                builder.AddContent(6, ChildContent);
                if (TaskType.HasValue)
                {
                    builder.OpenComponent<DxToolbarItem>(7);
                    // While SignButtonInfo is null the sign button has no caption or icon and is
                    // hidden and disabled.
                    builder.AddAttribute(8, "Text", SignButtonInfo?.Caption ?? "");
                    builder.AddAttribute(9, "BeginGroup", true);
                    builder.AddAttribute(10, "IconCssClass", SignButtonInfo?.IconCSSClass ?? "");
                    builder.AddAttribute(11, "Enabled", SignButtonInfo?.Enabled ?? false);
                    builder.AddAttribute(12, "Tooltip", SignButtonInfo?.Tooltip ?? "");
                    builder.AddAttribute(13, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, DoSignOff));
                    builder.AddAttribute(14, "Visible", SignButtonInfo?.Visible ?? false);
                    builder.AddAttribute(15, "RenderStyle", ButtonRenderStyle.Primary);
                    builder.CloseComponent();

                    builder.OpenComponent<DxToolbarItem>(16);
                    builder.AddAttribute(17, "Text", "Create Task");
                    builder.AddAttribute(18, "BeginGroup", true);
                    builder.AddAttribute(19, "Tooltip", "Create New " + taskTypeDesc + " Task");
                    builder.AddAttribute(20, "IconCssClass", "oi oi-clipboard");
                    // Needs the create permission from init and a source object id that is neither
                    // null nor zero.
                    builder.AddAttribute(21, "Enabled", canCreateTask && SourceObjectIdValid);
                    builder.AddAttribute(22, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, CreateTask));
                    builder.CloseComponent();

                    builder.OpenComponent<DxToolbarItem>(23);
                    builder.AddAttribute(24, "Text", "Assigned Tasks");
                    builder.AddAttribute(25, "Tooltip", "View Assigned " + taskTypeDesc + " Tasks");
                    builder.AddAttribute(26, "IconCssClass", "oi oi-task");
                    builder.AddAttribute(27, "Enabled", SourceObjectIdValid);
                    builder.AddAttribute(28, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, DockTasks));
                    builder.CloseComponent();
                }
            }
        }

        // Get the next task to be completed for the
        // current state. Uses the task type and source object id
        // to generate
        protected override async Task OnInitializedAsync()
        {
            if (TaskType != null)
            {
                // The permission is checked only when TaskType is set; otherwise canCreateTask
                // stays false and Create Task stays disabled.
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    canCreateTask = await TaskSvc.CanCreateType(TaskType.Value);
                });
            }


            if (TaskId != null)
            {
                await ProcessingSvc.ShowAndInvoke(async () =>
                {
                    var result = await TaskFinderViewRepo.Get(TaskId.Value);
                    currentTaskVM = result.Result;
                });

                // This runs even if the lookup failed, in which case the button is built from a
                // null task.
                RefreshSignButton(currentTaskVM);
            }

            // only fetch task info if its not already been provided
            if (currentTaskVM == null && TaskType != null && SourceObjectId != null)
            {
                await RefreshTask();
            }
        }


        // true if the component has completed
        bool rendered = false;
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            // try so we can intercept changes
            bool sourceObjectIdSet = false;
            {
                // The incoming value must be compared before base.SetParametersAsync assigns it,
                // because afterwards SourceObjectId already holds the new value. Changes before
                // the first render are skipped, since OnInitializedAsync does the first fetch.
                foreach (ParameterValue parameter in parameters)
                {
                    // if the value has changed, we can refresh the button
                    if (parameter.Name == nameof(SourceObjectId) && rendered)
                    {
                        var propValue = (int?)parameter.Value;
                        if (propValue != SourceObjectId)
                        {
                            sourceObjectIdSet = true;
                        }
                    }
                }
            }

            // Call base implementation after some processing (required)
            await base.SetParametersAsync(parameters);

            // if the taskId is not set (already had a task), and the previous
            // source object id was different
            if (!TaskId.HasValue && sourceObjectIdSet)
            {
                // An explicit TaskId pins the task, so a new source object id does not replace it.
                await RefreshTask();
            }
        }

        protected override void OnAfterRender(bool firstRender)
        {
            // Stays true from the first render onward.
            rendered = true;
            if (firstRender)
            {
                StateHasChanged();
            }
        }

        // Recreating the sign button info when the underlying task changes
        private void RefreshSignButton(TaskFinderViewModel task)
        {
            SignButtonInfo = TaskSvc.GetSignButtonInfo(task);
            StateHasChanged();
        }

        // Gets the task from the finder view model
        // and refreshes the sign button, or sets to null.
        private async Task RefreshTask()
        {
            // With no type or source id there is no task to find, so the button is rebuilt from
            // null.
            if (!TaskType.HasValue || !SourceObjectId.HasValue)
            {
                RefreshSignButton(null);
                return;
            }

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var result = await TaskFinderViewRepo.GetNextTaskToBeCompletedOrLast(TaskType.Value, SourceObjectId.Value);
                // On failure the previous task and button are kept as they were.
                if (result.Success)
                {
                    currentTaskVM = result.Result;
                    RefreshSignButton(currentTaskVM);
                }
            });
        }

        // Create task by source object id
        private async Task CreateTask()
        {
            if (SourceObjectIdValid)
            {
                // This is reachable only from the Create Task button, which is rendered only when
                // TaskType has a value.
                List<TaskModel> res = await TaskSvc.CreateTaskFromSourceObject(SourceObjectId.Value, StateSvc.PatientId, TaskType.Value);
                // A null result means nothing was created, so the current task and button stay as
                // they are.
                if (res is null) { return; }
                // An open task stays current. The new task takes over only when there is no task
                // or the current one is complete.
                if (currentTaskVM == null || currentTaskVM.IsTaskComplete)
                {
                    await ProcessingSvc.ShowAndInvoke(async () =>
                    {
                        var result = await TaskFinderViewRepo.Get(res.First().TaskId.Value);
                        currentTaskVM = result.Result;
                    });
                }
                RefreshSignButton(currentTaskVM);
            }
        }

        private async Task DockTasks()
        {
            // SourceObjectId is passed as it stands, still nullable.
            await TaskSvc.ShowAssociatedTasks(TaskType.Value, SourceObjectId);
        }

        private async Task DoSignOff()
        {
            // Signing needs a loaded task with an id; otherwise the click does nothing.
            if (currentTaskVM is null || !currentTaskVM.TaskId.HasValue)
            {
                return;
            }

            bool refresh = false;
            
            // if sign button is type complete
            if (SignButtonInfo.Caption == SignButtonInfo.CompleteText)
            {
                // edit task, as it will either create or update
                refresh = await TaskSvc.DoEditTask(currentTaskVM.TaskId.Value) is not null;
            }
            else
            {
                // Completed task will have been fetched by repo above.
                // retrieve full task by id, then pass to docomplete
                var result = await TaskRepo.Get(currentTaskVM.TaskId.Value);
                
                // The full task from TaskRepo is passed here rather than the finder view model.
                refresh = await TaskSvc.DoComplete(result.Result) is not null;
            }

            // if the edit or complete returned a result, refresh
            if (refresh)
            {
                // Fetch the next task again so the button reflects the edited or completed state.
                await RefreshTask();
            }
        }
    }
}
