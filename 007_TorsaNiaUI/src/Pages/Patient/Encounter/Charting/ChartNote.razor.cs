/*
 * Renders an empty host element and two DevExpress context menus, then has the JavaScript module
 * PHS.ChartNote fill that element with the encounter note after renders, once preferences have
 * loaded. JavaScript calls back through the JSInvokable methods via a DotNetObjectReference. Those
 * calls and the menu clicks become commands sent to the cascaded encounter service's
 * ProcessCommand. Fields carry state from a JS callback that opens a menu to the menu item click
 * that acts on it. Form drag state comes from encounter service events, which are subscribed in
 * OnInitialized and removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Forms;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Encounter.Charting;
using TorsaNia.UI.Code.Encounter.Commands;
using TorsaNia.UI.Code.Forms.Commands;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Pages.Patient.Encounter.Charting;

public class ChartNote : Code.BaseComponent.PhsComponentBase, IDisposable
{
    #region references 

    /// <summary>
    /// Created once on first setup and reused on every later prepareNote call, so JavaScript keeps
    /// a single handle; Dispose releases it.
    /// </summary>
    private DotNetObjectReference<ChartNote> objRef;
    /// <summary>
    /// Selection text stored by ShowAddendMenu and read by StartInlineAddendum when the Addend item
    /// is clicked.
    /// </summary>
    private string currentInLineAddendumSelection;
    /// <summary>
    /// Form object id stored by ShowFormMenu and read by DeleteForm, ClearSelection and
    /// RemovePhrase.
    /// </summary>
    private string currentFormObjectId;
    private Color addendumColor;
    /// <summary>
    /// Set on FormDragStart and cleared on FormDragEnd; DropForm and InFormDragMode read it.
    /// </summary>
    private FrmItemModel currentDraggedFrm;
    /// <summary>
    /// Stays false until OnInitializedAsync has loaded preferences, so OnAfterRenderAsync skips JS
    /// setup before then.
    /// </summary>
    private bool setup;

    #endregion

    #region HTML fragment

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The style block is rebuilt on each render, so inline addendum text and signatures take
        // the color from the InLineAddendumColor preference.
        builder.OpenElement(0, "style");
        builder.AddMarkupContent(1, "\n    .InlineAddendumNewText, .InlineAddendumSignature {\n        color: ");
        builder.AddContent(2, $"rgba({addendumColor.R},{addendumColor.G},{addendumColor.B})");
        builder.AddMarkupContent(3, ";\n    }\n");
        builder.CloseElement();
        builder.AddMarkupContent(4, "\n");

        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "chart-note px-3");
        builder.AddMarkupContent(7, "<div class=\"font-italic small\">Images that contain Annotations will be displayed without the Annotations.</div>\n    ");
        // Blazor renders this div empty. SetupChartNote passes its Id to prepareNote.
        builder.OpenElement(8, "div");
        builder.AddAttribute(9, "class", CssClass + " " + ReadOnlyClass);
        builder.AddAttribute(10, "id", Id);
        builder.AddAttribute(11, "style", "padding-left: 2px");
        builder.CloseElement();
        builder.CloseElement();
        builder.AddMarkupContent(12, "\n");

        builder.OpenComponent<DxContextMenu>(13);
        builder.AddAttribute(14, "Items", (RenderFragment)(menu =>
        {
            menu.OpenComponent<DxContextMenuItem>(15);
            menu.AddAttribute(16, "Text", "Delete Form");
            menu.AddAttribute(17, "IconCssClass", "oi oi-trash");
            menu.AddAttribute(18, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, DeleteForm));
            menu.CloseComponent();
            menu.AddMarkupContent(19, "\n        ");
            menu.OpenComponent<DxContextMenuItem>(20);
            menu.AddAttribute(21, "Text", "Clear Selection");
            menu.AddAttribute(22, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ClearSelection));
            menu.CloseComponent();
            menu.AddMarkupContent(23, "\n        ");
            menu.OpenComponent<DxContextMenuItem>(24);
            menu.AddAttribute(25, "Text", "Remove Phrase");
            menu.AddAttribute(26, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, RemovePhrase));
            menu.CloseComponent();
        }));
        // Captured so ShowFormMenu can open this menu at coordinates supplied by JavaScript.
        builder.AddComponentReferenceCapture(27, menuRef => FormContextMenu = (DxContextMenu)menuRef);
        builder.CloseComponent();
        builder.AddMarkupContent(28, "\n");

        builder.OpenComponent<DxContextMenu>(29);
        builder.AddAttribute(30, "Items", (RenderFragment)(menu =>
        {
            menu.OpenComponent<DxContextMenuItem>(31);
            menu.AddAttribute(32, "Text", "Addend");
            menu.AddAttribute(33, "IconCssClass", "hi hi-addendum ");
            menu.AddAttribute(34, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, StartInlineAddendum));
            menu.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(35, menuRef => AddendContextMenu = (DxContextMenu)menuRef);
        builder.CloseComponent();
    }

    [Parameter]
    public string CssClass { get; set; }

    [CascadingParameter]
    private IEncounterSvc EncounterSvc { get; set; }

    [Inject]
    private ChartNoteCommandFactory CmdFactory { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }

    [Inject]
    private IDialogSvc DlgSvc { get; set; }

    [Inject]
    private ILogger<ChartNote> Logger { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    private PrefDictionary Prefs { get; set; }

    private DxContextMenu FormContextMenu { get; set; }

    private DxContextMenu AddendContextMenu { get; set; }

    protected override async Task OnInitializedAsync()
    {
        // Loads the three preferences used here: the addendum access check, the addendum color and
        // EncounterEdit.
        Prefs = (await PrefRepo.GetMany(PrefName.EncounterEdit, PrefName.AddInLineAddendum,
            PrefName.InLineAddendumColor)).Result;
        addendumColor = Prefs.GetColorPref(PrefName.InLineAddendumColor).Value;
        // Set only after preferences are in place. Blazor renders once while this method awaits,
        // so that first OnAfterRenderAsync does no setup, and the next render does.
        this.setup = true;
        Logger.LogInformation("Chart Note Initialized");
    }

    protected override void OnInitialized()
    {
        // Blazor runs OnInitialized before OnInitializedAsync, so the handlers are attached before
        // preferences load.
        EncounterSvc.EncounterChanged += EncounterChanged;
        EncounterSvc.FormDragStart += SetFrmId;
        EncounterSvc.FormDragEnd += ClearFrmId;
    }


    private void SetFrmId(FrmItemModel frmItemModel)
    {
        currentDraggedFrm = frmItemModel;
    }

    private void ClearFrmId()
    {
        currentDraggedFrm = null;
        // Also tells JavaScript to reset its drag state when the drag ends.
        JSRuntime.InvokeVoidAsync("PHS.ChartNote.resetFormDrag");
    }

    private bool preventRender;

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        this.Logger.LogInformation($"OnAfterRender. FirstRender: {firstRender} PreventRendr: {this.preventRender}");
        // preventRender is true only while StartInlineAddendum waits on its dialog. It stops
        // prepareNote from being called during that time, before completeInlineAddendum runs.
        if (this.setup && !this.preventRender)
        {
            this.Logger.LogInformation("Setting up chartnote from render");
            await SetupChartNote();
        }
    }
  
    private async Task EncounterChanged(CommandBase command)
    {
        // InvokeAsync moves the re-render onto the renderer's context. The resulting render calls
        // SetupChartNote again through OnAfterRenderAsync, reloading the note.
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// A new GUID per instance gives each note a distinct element id unless the parent supplies
    /// one.
    /// </summary>
    [Parameter] public string Id { get; set; } = Guid.NewGuid().ToString();


    private async Task SetupChartNote()
    {
        //need to keep reference around so we can call back on it
        if (objRef is null)
        {
            objRef = DotNetObjectReference.Create(this);
        }
        Logger.LogInformation($"Setting up Chart Note. ReadOnly {ReadOnly}");
        // With no encounter, JavaScript receives an empty note. ReadOnly is true only for locked
        // or finalized encounters.
        await JSRuntime.InvokeVoidAsync("PHS.ChartNote.prepareNote", objRef, Id, this.Encounter?.EncounterNote ?? "", this.ReadOnly);
    }

    [JSInvokable]
    //we need this as a pass through because invoke calls need to be able to handle an awaitable
    public async Task EditNote(string partHtml, string associateTag)
    {
        await EncounterSvc.ProcessCommand(new EditNoteCommand(partHtml, associateTag));
    }

    [JSInvokable]
    public async Task DispatchChartEvent(string eventType, string elementHtml, FormObjectCmdContextInfo contextInfo, string partId, string parentElementHtml)
    {
        // The factory may return null for an event it doesn't map, and then the event is dropped.
        CommandBase command = CmdFactory.GetCommand(eventType, elementHtml, contextInfo, parentElementHtml, partId);
        if (command != null)
        {
            await this.EncounterSvc.ProcessCommand(command);
        }
    }

    private EncounterModel Encounter => EncounterSvc?.Encounter;
    private bool ReadOnly => Encounter?.IsLockedOrFinalized == true;
    private string ReadOnlyClass => ReadOnly ? "read-only" : " ";

    [JSInvokable]
    public async Task DropForm(string partId, string placement)
    {
        // A drop is ignored unless a form drag is under way and that form is allowed on the
        // encounter.
        if (currentDraggedFrm is null || !currentDraggedFrm.CanBeAddedToEncounter)
        {
            return;
        }

        // The comparison ignores case. "Before" or "BEFORE" gives Before; anything else, including
        // null, gives After.
        AddFormPlacement addPlacement = placement?.ToLower() == "before" ? AddFormPlacement.Before : AddFormPlacement.After;
        DropFormCommand addFormCommand = DropFormCommand.Create(partId, addPlacement, currentDraggedFrm);
        await this.EncounterSvc.ProcessCommand(addFormCommand);
    }

    [JSInvokable]
    public async Task ShowFormMenu(int x, int y, string formObjectId)
    {
        // Stored before the menu opens so the item clicked next knows which form object it acts
        // on.
        currentFormObjectId = formObjectId;
        await this.FormContextMenu.ShowAsync(x, y);
    }

    [JSInvokable]
    public async Task ShowAddendMenu(int x, int y, string selection)
    {
        // Without the AddInLineAddendum access preference no menu appears, and the selection is
        // not stored.
        if (Prefs.GetAccessPref(PrefName.AddInLineAddendum))
        {
            currentInLineAddendumSelection = selection;
            await AddendContextMenu.ShowAsync(x, y);
        }
    }

    [JSInvokable]
    public void ShowMessage(string msg)
    {
        this.MsgSvc.ShowInfo(msg, "Info");
    }

    [JSInvokable]
    public bool InFormDragMode()
    {
        // Lets JavaScript ask whether a form drag is in progress.
        return this.currentDraggedFrm != null;
    }



    public async Task StartInlineAddendum()
    {
        if (string.IsNullOrWhiteSpace(currentInLineAddendumSelection))
        {
            return;
        }

        try
        {
            // Set before the dialog opens. The finally block clears it on every exit, including
            // cancel and exceptions.
            this.preventRender = true;
            var dlgParams = new Dictionary<string, object>
            {
                {
                    "OriginalText", currentInLineAddendumSelection
                }
            };

            string returnVal = await DlgSvc.ShowDlg<InlineAddendumEditorDlg, string>("Addendum Editor", dlgParams,
                ModalDlgSizes.Medium);
            // An empty or null result means the editor produced no text, so the note is left
            // unchanged.
            if (string.IsNullOrEmpty(returnVal))
            {
                return;
            }

            // JavaScript builds the addendum command from the edited text. It may return null, in
            // which case no command is sent.
            AddendNoteCommand editNoteCmd = await JSRuntime.InvokeAsync<AddendNoteCommand>("PHS.ChartNote.completeInlineAddendum", returnVal);
            // Cleared before ProcessCommand so the render triggered by EncounterChanged reloads
            // the note through SetupChartNote.
            this.preventRender = false;
            if (editNoteCmd != null)
            {
                await this.EncounterSvc.ProcessCommand(editNoteCmd);
            }
        }
        finally
        {
            this.preventRender = false;
        }
    }

    private async void DeleteForm()
    {
        if (string.IsNullOrWhiteSpace(this.currentFormObjectId))
        {
            return;
        }

        // The id is split on underscores. For example, "F12_3" gives ["F12","3"] and deletes form
        // "F12". An id with no underscore is ignored.
        string[] pieces = currentFormObjectId.Split('_');
        if (pieces.Length < 2)
        {
            return;
        }

        DeleteFormCommand command = new(pieces[0]);

        await EncounterSvc.ProcessCommand(command);
    }

    private async void ClearSelection()
    {
        // ClearSelection and RemovePhrase both send the full stored id and differ only in
        // ChartEventType.
        SetFormObjectCommand cmd = new SetFormObjectCommand
        {
            UniqueContextString = currentFormObjectId,
            ChartEventType = ChartEventType.ClearFormObject
        };

        await EncounterSvc.ProcessCommand(cmd);
    }

    private async void RemovePhrase()
    {
        SetFormObjectCommand cmd = new SetFormObjectCommand
        {
            UniqueContextString = currentFormObjectId,
            ChartEventType = ChartEventType.DeletePhrase
        };

        await EncounterSvc.ProcessCommand(cmd);
    }

    public void Dispose()
    {
        // Releases the JS handle and removes the three encounter service handlers that
        // OnInitialized attached.
        this.objRef?.Dispose();
        this.EncounterSvc.EncounterChanged -= EncounterChanged;
        this.EncounterSvc.FormDragStart -= SetFrmId;
        EncounterSvc.FormDragEnd -= ClearFrmId;
    }


    #endregion
}
