/*
 * Shows a modal list of scheduling exceptions and asks the user to cancel or, when none of them is
 * an error, proceed. The render tree builds a DialogChrome whose Content holds a grid with one row
 * per exception (a level icon plus its message) and whose Buttons hold the choices. A reference to
 * that chrome is captured during rendering so both click handlers can close it with a
 * DialogResult. After the first render, focus moves to whichever button is the default for the
 * current list.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data;
using Blazored.Modal.Services;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Shared.Dialogs;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Pages.Scheduling;

public class SchedulingErrorListDlg : DialogComponentBase
{
    /// <summary>
    /// Assigned by the reference capture in BuildRenderTree, so it is only set after the first
    /// render; the click handlers can rely on it because the buttons exist only once that render
    /// has happened.
    /// </summary>
    DialogChrome chrome;

    [Parameter]
    public List<SchedulingExceptionModel> Exceptions { get; set; }
    /// <summary>
    /// True when at least one item has Error level; a list holding only warnings gives false. It is
    /// read fresh on each access, so the Exceptions parameter must be set. Both the Buttons
    /// fragment and OnAfterRenderAsync use it, which keeps the shown buttons and the focused button
    /// in step.
    /// </summary>
    bool ContainsError
    {
        get
        {
            return Exceptions.Exists(x => x.Level == SchedulingExceptionLevel.Error);
        }
    }

    /// <summary>
    /// Sequence numbers are fixed literals so Blazor's diffing can match frames between renders;
    /// any new frame needs its own unused number.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<style>\r\n    .statuses-combo {\r\n        width: 20rem;\r\n    }\r\n</style>\r\n");
        builder.OpenComponent<DialogChrome>(1);
        builder.AddAttribute(2, "Content", (RenderFragment)(content =>
        {
            content.OpenComponent<DxGrid>(3);
            content.AddComponentParameter(4, "Data", Exceptions);
            content.AddAttribute(5, "Columns", (RenderFragment)(columns =>
            {
                columns.OpenComponent<DxGridDataColumn>(6);
                columns.AddComponentParameter(7, "Width", "3rem");
                columns.AddAttribute(8, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(c => cell =>
                {
                    // Rows whose DataItem is not a SchedulingExceptionModel get an empty icon cell
                    // instead of failing.
                    if (c.DataItem is SchedulingExceptionModel ex)
                    {
                        cell.OpenElement(9, "div");
                        cell.AddAttribute(10, "class", GetIconClass(ex) + " d-flex w-100 justify-content-center");
                        cell.CloseElement();
                    }
                }));
                columns.CloseComponent();
                columns.OpenComponent<DxGridDataColumn>(12);
                columns.AddComponentParameter(13, "FieldName", "Message");
                columns.AddComponentParameter(14, "Caption", "Message");
                columns.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddAttribute(15, "Buttons", (RenderFragment)(buttons =>
        {
            // Proceed Anyway is offered only when every item is below Error level. For example, a
            // list of [Warning, Error] renders only Cancel, so an error cannot be overridden.
            if (!ContainsError)
            {
                buttons.OpenComponent<DxButton>(16);
                buttons.AddComponentParameter(17, "Text", "Proceed Anyway");
                buttons.AddComponentParameter(18, "CssClass", "sched-error-list-ok");
                buttons.AddComponentParameter(19, "RenderStyle", ButtonRenderStyle.Secondary);
                buttons.AddComponentParameter(20, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OkClicked));
                buttons.CloseComponent();
            }
            buttons.OpenComponent<DxButton>(21);
            buttons.AddComponentParameter(22, "Text", "Cancel");
            buttons.AddComponentParameter(23, "CssClass", "sched-error-list-cancel");
            buttons.AddComponentParameter(24, "RenderStyle", ButtonRenderStyle.Secondary);
            buttons.AddComponentParameter(25, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, CancelClicked));
            buttons.CloseComponent();
        }));
        // The capture sits before CloseComponent so it refers to the DialogChrome opened above.
        builder.AddComponentReferenceCapture(26, value => chrome = (DialogChrome)value);
        builder.CloseComponent();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Focus is set only on the first render so later re-renders don't move it. The class names
        // must match the CssClass values given to the buttons.
        if (firstRender)
        {
            if(!ContainsError)
            {
                await FocusByClassName("sched-error-list-ok");
            }
            else
            {
                await FocusByClassName("sched-error-list-cancel");
            }
        }
    }

    /// <summary>
    /// Any level other than Error gets the warning icon; only Error gets the circle-x icon.
    /// </summary>
    string GetIconClass(SchedulingExceptionModel ex)
    {
        if (ex.Level != SchedulingExceptionLevel.Error)
        {
            return "oi oi-warning text-warning";
        }
        return "oi oi-circle-x cyviren-alert-text-color";
    }

    async Task CancelClicked()
    {
        // Both handlers return ModalResult.Ok; the user's choice is carried in the DialogResult
        // value, so callers must check that value rather than whether the modal was cancelled.
        await chrome.Close(ModalResult.Ok<DialogResult>(DialogResult.Cancel));
    }

    async Task OkClicked()
    {
        await chrome.Close(ModalResult.Ok<DialogResult>(DialogResult.Ok));
    }
}
