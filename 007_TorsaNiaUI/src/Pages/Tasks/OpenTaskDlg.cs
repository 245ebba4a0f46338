/*
 * Hosts a TaskEditor in the OK/Cancel chrome. The editor reports validity through ValidChanged,
 * which enables OK. OK calls the captured editor's Save and closes the modal with the saved
 * result.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Tasks;

/// <summary>
/// The task editor in a dialog: OK saves the task and closes with the saved tasks.
/// </summary>
public class OpenTaskDlg : DialogComponentBase
{
    [Parameter] public TaskModel Task { get; set; }

    protected TaskEditor editor;
    protected bool valid;
    protected bool isFromSourceObject;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // CreateTaskDlg sets Task only after its server call, so until then nothing is drawn.
        if (Task == null) { return; }
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddAttribute(1, "EnableOkButton", valid);
        builder.AddAttribute(2, "OkClicked", EventCallback.Factory.Create(this, DoSave));
        builder.AddAttribute(3, "ConfirmCancel", false);
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(b =>
        {
            b.OpenComponent<TaskEditor>(0);
            b.AddAttribute(1, "Task", Task);
            b.AddAttribute(2, "IsFromSourceObject", isFromSourceObject);
            b.AddAttribute(3, "ValidChanged", EventCallback.Factory.Create<bool>(this, v => valid = v));
            // DoSave relies on this reference, which is set once the editor has rendered.
            b.AddComponentReferenceCapture(4, c => editor = (TaskEditor)c);
            b.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private async Task DoSave()
    {
        var saved = await editor.Save();
        // A null result leaves the dialog open.
        if (saved != null)
        {
            await ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(saved));
        }
    }
}
