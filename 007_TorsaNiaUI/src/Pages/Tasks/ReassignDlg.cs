/*
 * Builds a modal dialog for reassigning a task: users pick assignees from a lookup list, set a
 * criticality and add a history note, then confirm. The render tree nests an OK/Cancel frame, a
 * form layout and three editors, each bound to the shared ReassignModel. On OK the model is saved
 * through the task repository, and only a successful save passes it back through the captured
 * frame reference.
 */
using System.Linq.Expressions;

using Blazored.Modal;
using Blazored.Modal.Services;

using DevExpress.Blazor;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Tasks;

/// <summary>
/// The route attribute also makes the component reachable as a routable page at this path, outside
/// any modal.
/// </summary>
[Route("/test/re")]
public class ReassignDlg : DialogComponentBase
{
    [Parameter] public int TaskId { get; set; }

    [Inject] private ITaskRepo TaskRepo { get; set; } = null!;
    [Inject] private ILookupRepo LookupRepo { get; set; } = null!;

    private OkCancelChrome dlgRef = null!;

    public ReassignModel ReassignModel { get; set; } = new();
    private LookupResult Users { get; set; }

    private bool Dirty => ReassignModel.Dirty;

    /// <summary>
    /// OK is enabled once at least one assignee is selected or the model reports changes, so a
    /// criticality or note edit alone can also enable it; the same value drives the cancel
    /// confirmation.
    /// </summary>
    private bool EnableOk => (ReassignModel?.TaskAssignees?.Count()>0) || Dirty;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddAttribute(1, "EnableOkButton", EnableOk);
        builder.AddAttribute(2, "OkClicked", EventCallback.Factory.Create(this, DoReassign));
        builder.AddAttribute(3, "ConfirmCancel", EnableOk);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)BuildLayout);
        // The captured frame is what DoReassign later uses to hand the saved model back.
        builder.AddComponentReferenceCapture(5, component => dlgRef = (OkCancelChrome)component);
        builder.CloseComponent();
    }

    private void BuildLayout(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayout>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)BuildLayoutItems);
        builder.CloseComponent();
    }

    private void BuildLayoutItems(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddAttribute(1, "Caption", "Assigned User(s)");
        builder.AddAttribute(2, "ColSpanMd", 12);
        // The template ignores its context argument and renders the editor method as a plain
        // fragment; the other items follow the same pattern.
        builder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => BuildAssigneesEditor));
        builder.CloseComponent();

        // Sequence numbers keep counting from the previous item because all three children share
        // one builder frame.
        builder.OpenComponent<DxFormLayoutItem>(4);
        builder.AddAttribute(5, "Caption", "Criticality");
        builder.AddAttribute(6, "ColSpanMd", 6);
        builder.AddAttribute(7, "Template", (RenderFragment<object>)(_ => BuildCriticalityEditor));
        builder.CloseComponent();

        builder.OpenComponent<DxFormLayoutGroup>(8);
        builder.AddAttribute(9, "Caption", "Add Note To History");
        builder.AddAttribute(10, "CssClass", "phs-layout-no-padding mt-2");
        builder.AddAttribute(11, "ChildContent", (RenderFragment)BuildNoteGroup);
        builder.CloseComponent();
    }

    private void BuildAssigneesEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxTagBox<LookupItemModel, int>>(0);
        builder.AddAttribute(1, "Data", (IEnumerable<LookupItemModel>)Users);
        builder.AddAttribute(2, "ValueFieldName", "Id");
        builder.AddAttribute(3, "TextFieldName", "Description");
        builder.AddAttribute(4, "SelectedItemsChanged",
            EventCallback.Factory.Create<IEnumerable<LookupItemModel>>(this, SelectedAssigneesChanged));
        builder.AddAttribute(5, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
        builder.AddAttribute(6, "CssClass", "focus-box");
        // SelectedUsers holds only the selected ids for two-way binding, while the assignee list
        // sent on save is rebuilt separately by SelectedAssigneesChanged.
        builder.AddAttribute(7, "Values", SelectedUsers);
        builder.AddAttribute(8, "ValuesChanged",
            EventCallback.Factory.Create<IEnumerable<int>>(this, value => SelectedUsers = value));
        builder.AddAttribute(9, "ValuesExpression", (Expression<Func<IEnumerable<int>>>)(() => SelectedUsers));
        builder.CloseComponent();
    }

    private void BuildCriticalityEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsComboEnum<TaskCriticality?>>(0);
        builder.AddAttribute(1, "Value", ReassignModel.Criticality);
        builder.AddAttribute(2, "ValueChanged",
            EventCallback.Factory.Create<TaskCriticality?>(this, value => ReassignModel.Criticality = value));
        builder.AddAttribute(3, "ValueExpression", (Expression<Func<TaskCriticality?>>)(() => ReassignModel.Criticality));
        builder.CloseComponent();
    }

    private void BuildNoteGroup(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddAttribute(1, "ColSpanXs", 12);
        builder.AddAttribute(2, "CssClass", "phs-layout-no-padding");
        builder.AddAttribute(3, "Template", (RenderFragment<object>)(_ => BuildNoteEditor));
        builder.CloseComponent();
    }

    private void BuildNoteEditor(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsMemo>(0);
        builder.AddAttribute(1, "Rows", 2);
        builder.AddAttribute(2, "Text", ReassignModel.LogComment);
        builder.AddAttribute(3, "TextChanged",
            EventCallback.Factory.Create<string>(this, value => ReassignModel.LogComment = value));
        builder.AddAttribute(4, "TextExpression", (Expression<Func<string>>)(() => ReassignModel.LogComment));
        builder.CloseComponent();
    }

    protected override async Task OnInitializedAsync()
    {
        Users = (await LookupRepo.Get(LookupName.TaskAssignees)).Result;
        // This runs after the lookup load and before any editor can change the model.
        ReassignModel.AcceptChanges();

        // The short pause lets the first render finish, so the tag box carrying the focus-box
        // class exists when its input is looked up.
        await Task.Delay(200);
        await SelectByClassName("focus-box", "input");
    }

    private IEnumerable<int> SelectedUsers {get; set; } = new List<int>();

    /// <summary>
    /// Each change rebuilds the assignee list from scratch, so deselections drop out; a null
    /// selection leaves it empty. For example, selecting users 4 and 9 yields two entries, both
    /// with this TaskId, with DravivelUserId 4 and 9.
    /// </summary>
    private void SelectedAssigneesChanged(IEnumerable<LookupItemModel>? selectedItems)
    {
        ReassignModel.TaskAssignees.Clear();
        if (selectedItems == null)
            return;

        foreach (var item in selectedItems)
        {
            ReassignModel.TaskAssignees.Add(new TaskDravivelUserModel()
            {
                TaskId = TaskId,
                DravivelUserId = item.Id
            });
        }
    }

    /// <summary>
    /// The OK button is clicked
    /// </summary>
    /// <returns></returns>
    private async Task DoReassign()
    {
        // The task id is copied onto the model at save time because the model is created without
        // it.
        ReassignModel.TaskId = TaskId;

        bool success = false;
        // The closure writes the repository's result into success, so a failed save leaves it
        // false.
        await ProcessingSvc.ShowAndInvoke(
            async () => { success = (await TaskRepo.Reassign(ReassignModel)).Success; });

        // On failure the dialog stays open with the user's edits intact.
        if (!success)
            return;

        await dlgRef?.Select(ReassignModel);
    }
}
