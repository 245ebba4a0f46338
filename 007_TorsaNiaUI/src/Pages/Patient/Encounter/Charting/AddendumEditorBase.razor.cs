/*
 * Renders the addendum panel: a section title, an HTML editor in chart-note mode, and Save and
 * Cancel buttons. Save reads the editor's HTML into an AddendCommand and sends it through the
 * cascaded encounter service inside ProcessingSvc.ShowAndInvoke. On success it shows a message and
 * calls SetAddendumModel(false). Cancel asks for confirmation only when the editor holds text,
 * then makes the same SetAddendumModel(false) call. Both handlers read the editor through the
 * reference captured while rendering.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Charting;

public class AddendumEditor : PhsComponentBase
{
    #region Cascading Parameters

    /// <summary>
    /// Supplied by an ancestor as a cascading value, not injected. Both the command call and
    /// SetAddendumModel go through it.
    /// </summary>
    [CascadingParameter]
    private IEncounterSvc EncounterSvc { get; set; }

    #endregion Cascading Parameters

    #region Services

    [Inject]
    private IDialogSvc    DlgSvc { get; set; }

    [Inject]
    private IMessageSvc   MsgSvc { get; set; }

    #endregion Services

    #region View Children

    /// <summary>
    /// Set by the reference capture in BuildRenderTree, so it stays null until the component has
    /// rendered once.
    /// </summary>
    private PhsHtmlEditor2 editor;

    #endregion View Children

    #region Rendering

    /// <summary>
    /// The sequence numbers are fixed literals so that the render diff can match frames between
    /// renders. They must stay constant and unique within this method.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "grid mt-2 mb-1");

        builder.OpenComponent<SectionTitle>(2);
        builder.AddComponentParameter(3, "CssClass", "mb-0");
        builder.AddComponentParameter(4, "Title", "Addendum");
        builder.CloseComponent();

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "h-100");
        builder.OpenComponent<PhsHtmlEditor2>(7);
        builder.AddComponentParameter(8, "EditorHeight", "100%");
        builder.AddComponentParameter(9, "Mode", PhsHtmlEditor2.HtmlEditorMode.ChartNote);
        builder.AddComponentReferenceCapture(10, value => editor = (PhsHtmlEditor2)value);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "class", "mt-1");

        builder.OpenComponent<DxButton>(13);
        builder.AddComponentParameter(14, "Text", "Save");
        // Creating the callback with this as receiver makes the component re-render after Save
        // completes.
        builder.AddComponentParameter(15, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Save));
        builder.CloseComponent();

        builder.OpenComponent<DxButton>(16);
        builder.AddComponentParameter(17, "Text", "Cancel");
        builder.AddComponentParameter(18, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Cancel));
        builder.AddComponentParameter(19, "RenderStyle", ButtonRenderStyle.Secondary);
        builder.AddComponentParameter(20, "CssClass", "ml-2");
        builder.CloseComponent();

        builder.CloseElement();
        builder.CloseElement();
    }

    #endregion Rendering

    #region Component Life Cycle

    protected override async Task OnInitializedAsync()
    {
        await FocusByClassName("ProseMirror");
    }

    #endregion Component Life Cycle

    #region Events

    private async Task Save()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var cmd = new AddendCommand() {Addendum = editor.GetHtml() };

            var result = await EncounterSvc.ProcessCommand(cmd);

            // Any other status leaves the editor open with its text intact and shows no message
            // here.
            if (result == EncounterCommandResultStatus.Success)
            {
                MsgSvc.ShowSuccess("Addendum Saved", "Success");
                
                EncounterSvc.SetAddendumModel(false);
            }
        });
    }


    private async Task Cancel()
    {
        // When the editor is empty, the panel closes straight away with no prompt.
        if (string.IsNullOrEmpty(editor.GetHtml()) == false)
        {
            var answer = await DlgSvc.ShowConfirmation("Are you sure you want to cancel the addendum?", false);

            // Only a Cancel answer keeps the editor open; any other answer falls through and
            // closes it.
            if (answer == DialogResult.Cancel)
            {
                return;
            }
        }

        EncounterSvc.SetAddendumModel(false);
    }

    #endregion Events
}
