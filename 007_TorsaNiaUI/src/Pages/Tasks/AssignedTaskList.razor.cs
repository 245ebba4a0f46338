/*
 * Shows a read-only grid of the tasks tied to one source object, and a dialog that hosts that
 * grid. AssignedTaskList loads its rows once in OnInitializedAsync by passing its TaskType and
 * SourceObjectId parameters to the task finder repository. If that call fails, Tasks stays an
 * empty list and the grid renders with no rows. The row a user clicks is kept in SelectedTask
 * through the grid's selection callback. AssignedTaskListDlg wraps the list in an OkChrome frame
 * and forwards both parameters to it unchanged.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Tasks;
public class AssignedTaskList : CyvirenComponentBase
{
    [Inject] private ITaskFinderViewRepo TaskRepo { get; set; }
    /// <summary>
    /// Only OnInitializedAsync reads this and SourceObjectId, so a new value set after the first
    /// load does not refresh the rows.
    /// </summary>
    [Parameter] public TaskType TaskType { get; set; }
    [Parameter] public int SourceObjectId { get; set; }
    /// <summary>
    /// Starts as an empty list so the grid has non-null data before loading finishes and after a
    /// failed load.
    /// </summary>
    List<TaskFinderViewModel> Tasks { get; set; } = new List<TaskFinderViewModel>();
    /// <summary>
    /// Written by the SelectedDataItemChanged callback and passed back in as SelectedDataItem, so
    /// the clicked row stays highlighted across re-renders.
    /// </summary>
    TaskFinderViewModel SelectedTask { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxGrid>(0);
        builder.AddComponentParameter(1, "Data", Tasks);
        // TaskId is the key the grid uses to match the selected item to a row.
        builder.AddComponentParameter(2, "KeyFieldName", "TaskId");
        builder.AddComponentParameter(3, "PageSize", 20);
        builder.AddComponentParameter(4, "AllowSelectRowByClick", true);
        builder.AddComponentParameter(5, "SelectedDataItem", SelectedTask);
        builder.AddComponentParameter(6, "TextWrapEnabled", false);
        // The `as` cast yields null for any item that is not a TaskFinderViewModel, which clears
        // the selection.
        builder.AddComponentParameter(7, "SelectedDataItemChanged", EventCallback.Factory.Create<object>(this, item => SelectedTask = item as TaskFinderViewModel));
        builder.AddComponentParameter(8, "AllowSort", false);
        // Each FieldName below must match a property name on TaskFinderViewModel for the column to
        // show data.
        builder.AddComponentParameter(9, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<DxGridDataColumn>(10);
            columns.AddComponentParameter(11, "Caption", "Task Type");
            columns.AddComponentParameter(12, "Width", "7em");
            columns.AddComponentParameter(13, "FieldName", "TaskTypeText");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(15);
            columns.AddComponentParameter(16, "FieldName", "CriticalityText");
            columns.AddComponentParameter(17, "Width", "6em");
            columns.AddComponentParameter(18, "Caption", "Criticality");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(20);
            columns.AddComponentParameter(21, "FieldName", "StatusText");
            columns.AddComponentParameter(22, "Width", "6em");
            columns.AddComponentParameter(23, "Caption", "Task Status");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(25);
            columns.AddComponentParameter(26, "FieldName", "TaskTag");
            columns.AddComponentParameter(27, "MinWidth", 100);
            columns.AddComponentParameter(28, "Caption", "Task Tag");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(30);
            columns.AddComponentParameter(31, "Caption", "Patient");
            columns.AddComponentParameter(32, "MinWidth", 100);
            columns.AddComponentParameter(33, "FieldName", "PatientDisplayName");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(35);
            columns.AddComponentParameter(36, "FieldName", "InProgressByUserDisplayName");
            columns.AddComponentParameter(37, "Width", "10rem");
            columns.AddComponentParameter(38, "Caption", "In Progress By");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(40);
            columns.AddComponentParameter(41, "FieldName", "DueDate");
            columns.AddComponentParameter(42, "Width", "8em");
            // Shows the due date as month/day/year, for example 03/07/2024.
            columns.AddComponentParameter(43, "DisplayFormat", "MM/dd/yyyy");
            columns.AddComponentParameter(44, "Caption", "Due By");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(46);
            columns.AddComponentParameter(47, "FieldName", "AssignedUsers");
            columns.AddComponentParameter(48, "MinWidth", 130);
            columns.AddComponentParameter(49, "Caption", "Assigned Users");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(51);
            columns.AddComponentParameter(52, "FieldName", "SignOffStatus");
            columns.AddComponentParameter(53, "MinWidth", 100);
            columns.AddComponentParameter(54, "Caption", "Signoff Status");
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(56);
            columns.AddComponentParameter(57, "FieldName", "CreateDate");
            columns.AddComponentParameter(58, "Width", "8em");
            columns.AddComponentParameter(59, "DisplayFormat", "MM/dd/yyyy");
            columns.AddComponentParameter(60, "Caption", "Create Date");
            // This is the only column given a sort index, and descending order lists the newest
            // tasks first.
            columns.AddComponentParameter(61, "SortIndex", 0);
            columns.AddComponentParameter(62, "SortOrder", GridColumnSortOrder.Descending);
            columns.CloseComponent();

            columns.OpenComponent<DxGridDataColumn>(64);
            columns.AddComponentParameter(65, "FieldName", "CreateUserDisplayName");
            columns.AddComponentParameter(66, "Width", "7rem");
            columns.AddComponentParameter(67, "Caption", "Created By");
            columns.CloseComponent();
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// The awaited repository call comes before the first full render of the loaded data, and
    /// Blazor re-renders once this task completes so the grid picks up the new list.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        var response = await TaskRepo.GetAssociatedTasks(TaskType, SourceObjectId);
        // On a failed response the list is left as it was, with no error shown here.
        if (response.Success)
        {
            Tasks = response.Result;
        }
    }


}

/// <summary>
/// Dialog form of AssignedTaskList, taking the same two parameters.
/// </summary>
public class AssignedTaskListDlg : DialogComponentBase
{
    [Parameter] public TaskType TaskType { get; set; }
    [Parameter] public int SourceObjectId { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // OkChrome supplies the dialog frame, and its ChildContent is the task list.
        builder.OpenComponent<OkChrome>(0);
        builder.AddComponentParameter(1, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<AssignedTaskList>(2);
            content.AddComponentParameter(3, "TaskType", TaskType);
            content.AddComponentParameter(4, "SourceObjectId", SourceObjectId);
            content.CloseComponent();
        }));
        builder.CloseComponent();
    }
}
