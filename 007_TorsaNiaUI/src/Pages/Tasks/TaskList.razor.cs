/*
 * Shows a paged, searchable list of tasks in a DevExpress grid, and lets the user open, reassign,
 * delete, create or dispatch tasks from it. The render tree is built by hand: a title, the search
 * control, the grid wrapped in a layout-config control, an empty-result alert and a pager. The
 * search arguments and the selected row are not kept in fields; they are read and written through
 * StateSvc.TaskListState. Every action that changes data ends by calling Search, which replaces
 * Tasks wholesale. Some actions then pick a row in the new list to select.
 */
namespace TorsaNia.UI.Pages.Tasks;

using System.Threading.Tasks;
using Code.Controls;
using Code.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Code.Data.SecureMessage;
using Code.BaseComponent;
using Code.Data.Tasks;
using DevExpress.Blazor;
using Code.Config;
using Code.Dialogs;
using Code.Data.Prefs;
using Code.Tasks;
using Shared;
using Code.PatientWorkPlace;
using Microsoft.AspNetCore.Components.Web;
using Pages.Admin;

[Route("/tasks")]
public class TaskList : PhsComponentBase
{
    /// <summary>
    /// Set by the reference capture in BuildGrid. It stays null until the grid has rendered at
    /// least once, and the grid only renders while Tasks is non-empty, so callers use
    /// null-conditional access.
    /// </summary>
    private DxGrid gridRef;

    /// <summary>
    /// Reads and writes go straight through to StateSvc.TaskListState, so the arguments live as
    /// long as that state object, not this component. The search control edits them through the
    /// SearchArgs/SearchArgsChanged pair.
    /// </summary>
    private TaskFinderSearchArgsModel CurrentSearch
    {
        get => StateSvc.TaskListState.CurrentSearch;
        set => StateSvc.TaskListState.CurrentSearch = value;
    }

    #region Properties

    [Inject] private TaskDispatcher TaskDispatcher { get; set; }
    [Inject] private IDialogSvc DlgSvc { get; set; }
    [Inject] private TaskSvc TaskSvc { get; set; }
    [Inject] private ITaskFinderViewRepo TaskFinderViewRepo { get; set; }
    [Inject] private TaskListStateSvc StateSvc { get; set; }
    [Inject] private LayoutConfigSvc GridConfigSvc { get; set; }

    /// <summary>
    /// Tracks whether the latest search finished successfully. BuildRenderTree uses this so the "no
    /// tasks" alert is not shown before any result has arrived.
    /// </summary>
    private SearchStateTracker SearchState { get; } = new();

    /// <summary>
    /// Holds one page of results. It is replaced, never appended to, on each successful search, and
    /// it starts empty so the first render shows no grid.
    /// </summary>
    private List<TaskFinderViewModel> Tasks { get; set; } = [];

    /// <summary>
    /// Used both as the grid's page size and as the external pager's page size. Because the two
    /// match, one fetched page fills exactly one grid page, and the grid's own pager stays hidden.
    /// </summary>
    private int PageSize => 15;

    /// <summary>
    /// Like CurrentSearch, the selection is stored on the shared task-list state. Setting it to
    /// null clears the highlighted row the next time the grid renders.
    /// </summary>
    private TaskFinderViewModel SelectedTask
    {
        get => StateSvc.TaskListState.CurrentTask;
        set => StateSvc.TaskListState.CurrentTask = value;
    }

    #endregion

    /// <summary>
    /// The first search runs inside ProcessingSvc.ShowAndInvoke, and Search wraps its own work in
    /// the same call again.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () => { await Search(); });
    }

    /// <summary>
    /// Chooses where the patient nav in the task-type cell points. A null type goes to
    /// Demographics, and most listed types fall back to Demographics too. Only Lab, LabResult,
    /// Encounter, ImageIndexing, the two referral types and Procedure get their own targets. Any
    /// TaskType value not listed here throws, so adding an enum member without a case breaks
    /// rendering of that row.
    /// </summary>
    private RestrictedNavTarget GetTarget(TaskType? taskType)
    {
        if (taskType == null)
        {
            return RestrictedNavTarget.Demographics;
        }

        return taskType switch
        {
            TaskType.Patient => RestrictedNavTarget.Demographics,
            TaskType.Lab => RestrictedNavTarget.Lab,
            TaskType.LabResult => RestrictedNavTarget.LabResult,
            TaskType.Encounter => RestrictedNavTarget.Encounter,
            TaskType.ImageIndexing => RestrictedNavTarget.Images,
            TaskType.Appointment => RestrictedNavTarget.Demographics,
            TaskType.Financial => RestrictedNavTarget.Demographics,
            TaskType.General => RestrictedNavTarget.Demographics,
            TaskType.ILink => RestrictedNavTarget.Demographics,
            TaskType.Medication => RestrictedNavTarget.Demographics,
            TaskType.Radiology => RestrictedNavTarget.Demographics,
            TaskType.ReferralOutbound => RestrictedNavTarget.OutboundReferrals,
            TaskType.ReferralInbound => RestrictedNavTarget.InboundReferrals,
            TaskType.SecureMessage => RestrictedNavTarget.Demographics,
            TaskType.Transcription => RestrictedNavTarget.Demographics,
            TaskType.Procedure => RestrictedNavTarget.Procedures,
            TaskType.Immunization => RestrictedNavTarget.Demographics,
            TaskType.MedicationRefill => RestrictedNavTarget.Demographics,
            TaskType.MedicationRenewal => RestrictedNavTarget.Demographics,
            TaskType.PatientForm => RestrictedNavTarget.Demographics,
            TaskType.DradaraRenewal => RestrictedNavTarget.Demographics,
            TaskType.TreatmentPlan => RestrictedNavTarget.Demographics,
            TaskType.PrivateNote => RestrictedNavTarget.Demographics,
            _ => throw new Exception($"Unexpected task type: {taskType}."),
        };
    }

    /// <summary>
    /// Called by the search control. It resets to page 1 before searching, so changed filters never
    /// keep a stale page number such as 4.
    /// </summary>
    private async Task NewSearch()
    {
        CurrentSearch.Page = 1;
        await Search();
    }

    /// <summary>
    /// Runs the repository search for the current arguments. On failure it returns early, so Tasks
    /// keeps its previous page and SearchSucceeded is not called. SearchState then stays in the
    /// started state and the empty-result alert stays hidden.
    /// </summary>
    private async Task Search()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            SearchState.StartSearch();
            // Fills in a missing page number as 1 without overwriting a page the pager already
            // set.
            CurrentSearch.Page ??= 1;
            var svcRes = await TaskFinderViewRepo.Search(CurrentSearch);
            if (!svcRes.Success) return;
            Tasks = svcRes.Result;
            SearchState.SearchSucceeded();
        });
    }

    /// <summary>
    /// The create dialog's result is a list. After refreshing, the first returned TaskId is looked
    /// up in the new page and selected. If the new task falls on another page, Find returns null
    /// and the selection is left unchanged.
    /// </summary>
    private async Task CreateTask()
    {
        var res = await TaskSvc.CreateTask();
        if (res?.Any() == true)
        {
            await Search();
            var o = Tasks.Find(x => x.TaskId == res.First().TaskId);
            if (o != null)
            {
                SelectedTask = o;
            }
        }
    }

    /// <summary>
    /// Only the first returned model's status is checked. A completed task is assumed to leave the
    /// list, so UpdateItemsAndSelection keeps the cursor at the same row position. Any other status
    /// just refreshes, keeping whatever SelectedTask already was.
    /// </summary>
    private async Task EditTask(int? taskId)
    {
        var modelIds = await TaskSvc.DoEditTask(taskId);
        if (modelIds?.Any() != true) return;
        if (modelIds[0].Status.GetValueOrDefault() == Code.Data.TaskStatus.Complete)
        {
            await UpdateItemsAndSelection(taskId!.Value);
        }
        else
        {
            await Search();
        }
    }

    /// <summary>
    /// The task id is passed to the dialog under the "TaskId" key. A null dialog result means
    /// nothing was saved, so no refresh is done.
    /// </summary>
    private async Task Reassign(int? taskId)
    {
        if (!taskId.HasValue) return;

        var dlgParms = new Dictionary<string, object> { { "TaskId", taskId } };
        var res = await DlgSvc.ShowDlg<ReassignDlg, ReassignModel>("Reassign Editor", dlgParms, ModalDlgSizes.Medium);
        if (res == null) return;
        await UpdateItemsAndSelection(taskId.Value);
    }

    /// <summary>
    /// DoDeleteTask returns false when nothing was deleted, for example on a declined prompt, and
    /// in that case the grid is not re-queried.
    /// </summary>
    private async Task Delete(TaskFinderViewModel task)
    {
        var result = await TaskSvc.DoDeleteTask(task);

        if (!result) return;

        await Search();
    }

    /// <summary>
    /// Records the row position before searching, then selects whatever sits at that position
    /// afterwards. For example, if the task was at index 4 of 5 rows and drops out, the new list
    /// has 4 rows. Index 4 is not below the count of 4, so the selection moves to index 3, the new
    /// last row. If the refreshed list is empty, the selection is left untouched.
    /// </summary>
    private async Task UpdateItemsAndSelection(int id)
    {
        var index = Tasks.FindIndex(x => x.TaskId.Value == id);
        await Search();
        if (!Tasks.Any()) return;
        var selId = index < Tasks.Count ? Tasks[index] : Tasks.ElementAt(index - 1);
        SelectedTask = selId;
    }

    /// <summary>
    /// Next adds one page and any other direction subtracts one. The page is mirrored into
    /// TaskListState.CurrentPage. Both the stored selection and the grid's own selection are
    /// cleared, because a row from the old page would not exist on the new one.
    /// </summary>
    private async Task PagerClick(Pager.PagerClickDirection direction)
    {
        if (CurrentSearch == null) return;
        var page = direction switch
        {
            Pager.PagerClickDirection.Next => CurrentSearch.Page + 1,
            _ => CurrentSearch.Page - 1
        };
        CurrentSearch.Page = page;
        StateSvc.TaskListState.CurrentPage = CurrentSearch.Page;
        SelectedTask = null;
        gridRef?.ClearSelection();
        await Search();
    }

    /// <summary>
    /// Runs for each grid element. It reads the raw Criticality value of the row by field name.
    /// Rows whose value is Critical get the alert text CSS class; rows with a null or other value
    /// keep their default styling.
    /// </summary>
    private void DecorateRow(GridCustomizeElementEventArgs e)
    {
        //Get the value of a specified cell by field name
        var val = (TaskCriticality?)e.Grid?.GetRowValue(e.VisibleIndex, "Criticality");
        if (val == TaskCriticality.Critical)
            e.CssClass = "phs-alert-text-color";
    }

    /// <summary>
    /// Passes whether Ctrl was held to the dispatcher along with the task and patient ids. The list
    /// is re-queried only when the dispatch result asks for it.
    /// </summary>
    private async Task ProcessTask(TaskFinderViewModel tfModel, MouseEventArgs args)
    {
        var dispatchRes = await TaskDispatcher.Dispatch(tfModel.TaskId!.Value, tfModel.PatientId, args.CtrlKey);
        if (dispatchRes.RequiresRefresh) await Search();
    }

    /// <summary>
    /// Sequence numbers are fixed literals, as the Blazor diffing algorithm expects. Each builder
    /// call keeps its own number even inside if blocks.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Tasks");
        builder.CloseComponent();

        builder.OpenComponent<TaskListSearchControl>(2);
        // Wired to NewSearch, not Search, so a search started from the control always begins at
        // page 1.
        builder.AddComponentParameter(3, "DoSearch", EventCallback.Factory.Create(this, new Func<Task>(NewSearch)));
        builder.AddComponentParameter(4, "DoCreateTask", EventCallback.Factory.Create(this, new Func<Task>(CreateTask)));
        builder.AddComponentParameter(5, "SearchArgs", CurrentSearch);
        builder.AddComponentParameter(6, "SearchArgsChanged",
            EventCallback.Factory.Create<TaskFinderSearchArgsModel>(this, new Action<TaskFinderSearchArgsModel>(value => CurrentSearch = value)));
        builder.CloseComponent();

        if (Tasks.Count > 0)
        {
            // Passed down to BuildColumns, where CaptionFor uses it to produce the Status and
            // Description captions.
            var captionType = typeof(MsgConversationViewModel);
            builder.OpenComponent<GridConfigControl>(7);
            // The layout save, load and column-chooser callbacks all go through gridRef, which is
            // set only after the grid inside this control has rendered.
            builder.AddComponentParameter(8, "ShowColumnChooser", new Action(() => gridRef.ShowColumnChooser()));
            builder.AddComponentParameter(9, "PrefName", PrefName.PATaskListLayout);
            builder.AddComponentParameter(10, "GetGridLayout", new Func<GridPersistentLayout>(() => gridRef?.SaveLayout()));
            builder.AddComponentParameter(11, "LoadGridLayout",
                EventCallback.Factory.Create<GridPersistentLayout>(this, new Action<GridPersistentLayout>(l => gridRef?.LoadLayout(l))));
            builder.AddComponentParameter(12, "PageSize", PageSize);
            builder.AddAttribute(13, "ChildContent", (RenderFragment)(gridBuilder => BuildGrid(gridBuilder, captionType)));
            builder.CloseComponent();
        }

        // The message depends on the page. On page 1 an empty result means the filters matched
        // nothing. On a later page, such as page 3, it means the user paged past the last results,
        // so "No More Tasks" is shown.
        if (Tasks?.Count == 0 && SearchState.Succeeded)
        {
            var message = CurrentSearch?.Page == 1 ? "No Tasks Found" : "No More Tasks";
            builder.OpenComponent<PhsAlert>(14);
            builder.AddComponentParameter(15, "CssClass", "mt-3");
            builder.AddComponentParameter(16, "Message", message);
            builder.CloseComponent();
        }

        // The pager also stays visible on an empty page after page 1, so the user can step back
        // from the "No More Tasks" state.
        if (Tasks?.Count > 0 || CurrentSearch?.Page > 1)
        {
            builder.OpenComponent<Pager>(17);
            builder.AddComponentParameter(18, "Page", CurrentSearch?.Page);
            builder.AddComponentParameter(19, "ItemCount", Tasks?.Count ?? 0);
            builder.AddComponentParameter(20, "PageSize", PageSize);
            builder.AddComponentParameter(21, "PagerClicked",
                EventCallback.Factory.Create<Pager.PagerClickDirection>(this, new Func<Pager.PagerClickDirection, Task>(PagerClick)));
            builder.CloseComponent();
        }
    }

    /// <summary>
    /// Renders the grid for the current page. Its built-in pager is hidden because paging is done
    /// server-side through PagerClick.
    /// </summary>
    private void BuildGrid(RenderTreeBuilder builder, Type captionType)
    {
        builder.OpenComponent<DxGrid>(0);
        builder.AddComponentParameter(1, "Data", Tasks);
        builder.AddComponentParameter(2, "KeyFieldName", "TaskId");
        builder.AddComponentParameter(3, "PageSize", PageSize);
        builder.AddComponentParameter(4, "PagerVisible", false);
        builder.AddComponentParameter(5, "AllowSelectRowByClick", true);
        // Selection is two-way. The grid receives the stored task, and row clicks write back
        // through SelectedDataItemChanged. A value that is not a TaskFinderViewModel becomes null.
        builder.AddComponentParameter(6, "SelectedDataItem", SelectedTask);
        builder.AddComponentParameter(7, "TextWrapEnabled", false);
        builder.AddComponentParameter(8, "SelectedDataItemChanged",
            EventCallback.Factory.Create<object>(this, new Action<object>(v => SelectedTask = v as TaskFinderViewModel)));
        builder.AddComponentParameter(9, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(DecorateRow));
        // Column resizing and sorting are only enabled in layout config mode. Otherwise the column
        // layout stays as loaded.
        builder.AddComponentParameter(10, "ColumnResizeMode",
            GridConfigSvc.IsConfigMode ? GridColumnResizeMode.ColumnsContainer : GridColumnResizeMode.Disabled);
        builder.AddComponentParameter(11, "AllowSort", GridConfigSvc.IsConfigMode);
        builder.AddAttribute(12, "Columns", (RenderFragment)(columnsBuilder => BuildColumns(columnsBuilder, captionType)));
        builder.AddComponentReferenceCapture(13, r => gridRef = (DxGrid)r);
        builder.CloseComponent();
    }

    /// <summary>
    /// Columns are declared in display order. The four columns marked Visible false start hidden,
    /// and only the Actions column is kept out of the column chooser.
    /// </summary>
    private void BuildColumns(RenderTreeBuilder builder, Type captionType)
    {
        builder.OpenComponent<DxGridCommandColumn>(0);
        builder.AddComponentParameter(1, "NewButtonVisible", false);
        builder.AddComponentParameter(2, "Caption", "Actions");
        builder.AddComponentParameter(3, "Width", "11em");
        builder.AddComponentParameter(4, "ShowInColumnChooser", false);
        // The command column replaces the default buttons with custom Open/Reassign/Delete links,
        // built per row from the row's data item.
        builder.AddAttribute(5, "CellDisplayTemplate", (RenderFragment<GridCommandColumnCellDisplayTemplateContext>)(context =>
            cellBuilder => BuildActionsCell(cellBuilder, context.DataItem as TaskFinderViewModel)));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(6);
        builder.AddComponentParameter(7, "Caption", "Task Type");
        builder.AddComponentParameter(8, "Width", "7em");
        builder.AddComponentParameter(9, "FieldName", "TaskTypeText");
        builder.AddAttribute(10, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cellBuilder => BuildTaskTypeCell(cellBuilder, context.DataItem as TaskFinderViewModel)));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(11);
        builder.AddComponentParameter(12, "FieldName", "CriticalityText");
        builder.AddComponentParameter(13, "Width", "6em");
        builder.AddComponentParameter(14, "Caption", "Criticality");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(15);
        builder.AddComponentParameter(16, "FieldName", "StatusText");
        builder.AddComponentParameter(17, "Width", "6em");
        // The Status and Description captions come from CaptionFor, using the type chosen in
        // BuildRenderTree; the other captions are literal.
        builder.AddComponentParameter(18, "Caption", CaptionFor(captionType, "Status"));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(19);
        builder.AddComponentParameter(20, "FieldName", "TaskTag");
        builder.AddComponentParameter(21, "MinWidth", 100);
        builder.AddComponentParameter(22, "Caption", "Task Tag");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(23);
        builder.AddComponentParameter(24, "FieldName", "Description");
        builder.AddComponentParameter(25, "MinWidth", 100);
        builder.AddComponentParameter(26, "Caption", CaptionFor(captionType, "Description"));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(27);
        builder.AddComponentParameter(28, "FieldName", "Log");
        builder.AddComponentParameter(29, "Caption", "History");
        builder.AddComponentParameter(30, "MinWidth", 100);
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(31);
        builder.AddComponentParameter(32, "Caption", "Patient");
        builder.AddComponentParameter(33, "MinWidth", 100);
        builder.AddComponentParameter(34, "FieldName", "PatientDisplayName");
        builder.AddAttribute(35, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
            cellBuilder => BuildPatientCell(cellBuilder, context.DataItem as TaskFinderViewModel)));
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(36);
        builder.AddComponentParameter(37, "FieldName", "DueDate");
        builder.AddComponentParameter(38, "Width", "8em");
        builder.AddComponentParameter(39, "DisplayFormat", "MM/dd/yyyy");
        builder.AddComponentParameter(40, "Caption", "Due By");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(41);
        builder.AddComponentParameter(42, "FieldName", "CreateDate");
        builder.AddComponentParameter(43, "Width", "8em");
        builder.AddComponentParameter(44, "DisplayFormat", "MM/dd/yyyy");
        builder.AddComponentParameter(45, "Caption", "Create Date");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(46);
        builder.AddComponentParameter(47, "FieldName", "SignOffStatus");
        builder.AddComponentParameter(48, "MinWidth", 100);
        builder.AddComponentParameter(49, "Caption", "Signoff Status");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(50);
        builder.AddComponentParameter(51, "FieldName", "AssignedUsers");
        builder.AddComponentParameter(52, "MinWidth", 130);
        builder.AddComponentParameter(53, "Caption", "Assigned Users");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(54);
        builder.AddComponentParameter(55, "FieldName", "CreateUserDisplayName");
        builder.AddComponentParameter(56, "Width", "7rem");
        builder.AddComponentParameter(57, "Visible", false);
        builder.AddComponentParameter(58, "Caption", "Created By");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(59);
        builder.AddComponentParameter(60, "FieldName", "PatientAka");
        builder.AddComponentParameter(61, "Width", "7rem");
        builder.AddComponentParameter(62, "Visible", false);
        builder.AddComponentParameter(63, "Caption", "AKA");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(64);
        builder.AddComponentParameter(65, "FieldName", "InProgressByUserDisplayName");
        builder.AddComponentParameter(66, "Width", "10rem");
        builder.AddComponentParameter(67, "Visible", false);
        builder.AddComponentParameter(68, "Caption", "In Progress By");
        builder.CloseComponent();

        builder.OpenComponent<DxGridDataColumn>(69);
        builder.AddComponentParameter(70, "FieldName", "TaskId");
        builder.AddComponentParameter(71, "Width", "7rem");
        builder.AddComponentParameter(72, "Visible", false);
        // The "{0}" format shows the id as a plain value.
        builder.AddComponentParameter(73, "DisplayFormat", "{0}");
        builder.AddComponentParameter(74, "Caption", "Task ID");
        builder.CloseComponent();
    }

    /// <summary>
    /// Renders nothing when the row's data item is not a task. Open is enabled only when the
    /// current user can access the task, and Delete only when CanDelete is set. Reassign has no
    /// Enabled parameter and is always rendered.
    /// </summary>
    private void BuildActionsCell(RenderTreeBuilder builder, TaskFinderViewModel task)
    {
        if (task == null) return;

        builder.OpenComponent<CommandContainer>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(links =>
        {
            links.OpenComponent<PhsNavLink>(2);
            links.AddComponentParameter(3, "Enabled", task.CurrentUserCanAccess);
            links.AddComponentParameter(4, "DoClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => EditTask(task.TaskId))));
            links.AddAttribute(5, "ChildContent", (RenderFragment)(text => text.AddContent(6, "Open")));
            links.CloseComponent();

            links.OpenComponent<PhsNavLink>(7);
            links.AddComponentParameter(8, "DoClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => Reassign(task.TaskId))));
            links.AddAttribute(9, "ChildContent", (RenderFragment)(text => text.AddContent(10, "Reassign")));
            links.CloseComponent();

            links.OpenComponent<PhsNavLink>(11);
            links.AddComponentParameter(12, "Enabled", task.CanDelete);
            links.AddComponentParameter(13, "DoClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => Delete(task))));
            links.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddContent(15, "Delete")));
            links.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void BuildTaskTypeCell(RenderTreeBuilder builder, TaskFinderViewModel task)
    {
        // A Dradara renewal with no patient can't use the patient-bound nav, so it gets a
        // plain link. The blank MouseEventArgs means CtrlKey is always false on this path.
        if (task?.TaskType == TaskType.DradaraRenewal && !task.PatientId.HasValue)
        {
            builder.OpenComponent<PhsNavLink>(0);
            builder.AddComponentParameter(1, "Enabled", true);
            builder.AddComponentParameter(2, "DoClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => ProcessTask(task, new MouseEventArgs()))));
            builder.AddAttribute(3, "ChildContent", (RenderFragment)(text => text.AddContent(4, task.TaskTypeText)));
            builder.CloseComponent();
            return;
        }

        // Every type except General, and a null task, goes through RestrictedPatientNav with
        // DoNotPerformNav set. Its NavClicked callback hands the real mouse args to ProcessTask,
        // so the Ctrl state reaches the dispatcher. The nav target comes from GetTarget.
        if (task == null || task.TaskType.GetValueOrDefault() != TaskType.General)
        {
            builder.OpenComponent<RestrictedPatientNav>(5);
            builder.AddComponentParameter(6, "PatientId", task?.PatientId);
            builder.AddComponentParameter(7, "Target", GetTarget(task?.TaskType));
            builder.AddComponentParameter(8, "DoNotPerformNav", true);
            builder.AddComponentParameter(9, "NavClicked",
                EventCallback.Factory.Create<MouseEventArgs>(this, new Func<MouseEventArgs, Task>(args => ProcessTask(task, args))));
            builder.AddAttribute(10, "ChildContent", (RenderFragment)(text => text.AddContent(11, task?.TaskTypeText)));
            builder.CloseComponent();
            return;
        }

        // General tasks fall through to here and only show their type text in a disabled link,
        // with no click handler.
        builder.OpenComponent<PhsNavLink>(12);
        builder.AddComponentParameter(13, "Enabled", false);
        builder.AddAttribute(14, "ChildContent", (RenderFragment)(text => text.AddContent(15, task.TaskTypeText)));
        builder.CloseComponent();
    }

    /// <summary>
    /// The patient cell's click only selects the row's task. Whether the patient is marked
    /// restricted is the negation of CurrentUserCanAccess.
    /// </summary>
    private void BuildPatientCell(RenderTreeBuilder builder, TaskFinderViewModel task)
    {
        if (task == null) return;

        builder.OpenComponent<RestrictedPatientNav>(0);
        builder.AddComponentParameter(1, "PatientId", task.PatientId);
        builder.AddComponentParameter(2, "OnClick",
            EventCallback.Factory.Create<MouseEventArgs>(this, new Action(() => SelectedTask = task)));
        builder.AddComponentParameter(3, "IsRestricted", !task.CurrentUserCanAccess);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(text => text.AddContent(5, task.PatientDisplayName)));
        builder.CloseComponent();
    }
}
