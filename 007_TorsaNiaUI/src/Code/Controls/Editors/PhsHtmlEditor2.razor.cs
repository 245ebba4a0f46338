/*
 * Wraps a Telerik rich-text editor whose toolbar is chosen by Mode. It tracks edited HTML in
 * contentHtml and reports it through HtmlChanged. When the SnippetView preference is on, it also
 * drives a snippet service: key presses go to the service, and its events scroll the snippet list
 * or replace the typed phrase with snippet HTML. A snippet popup is positioned at the caret both
 * on key presses and from a JS resize observer.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.JsInterop;
using Telerik.Blazor.Components;
using Telerik.Blazor.Components.Editor;

namespace TorsaNia.UI.Code.Controls.Editors;

[Route("/test/snip")]
public partial class PhsHtmlEditor2 : PhsComponentBase, IDisposable
{
    public enum HtmlEditorMode
    {
        ChartNote,
        SecureMessage
    }

    private string contentHtml = "";
    [Parameter] public string EditorHeight { get; set; } = "250px";
    [Parameter] public string InitialHtml { get; set; }
    [Parameter] public EventCallback<string> HtmlChanged { get; set; }
    [Parameter] public HtmlEditorMode Mode { get; set; } = HtmlEditorMode.ChartNote; // ChartNote only has bold, italic, strike
    [Parameter] public string StatusText { get; set; }
    public List<string> StripTags { get; set; } = ["img"];

    [Inject]
    private Snippet.SnippetSvc SnippetSvc { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    public List<IEditorTool> MyTools { get; set; }
    private TelerikEditor EditorRef { get; set; }
    /// <summary>
    /// Inline CSS for the snippet popup. It is empty while the window is hidden, otherwise it holds
    /// left and top values taken from the caret.
    /// </summary>
    private string snippetWindowsStyle;

    /// <summary>
    /// Read once at init. Every snippet handler checks it, and so does Dispose.
    /// </summary>
    private bool canViewSnippets;

    /// <summary>
    /// Lets JS call SetSnippetWindowPosition back on this instance.
    /// </summary>
    private DotNetObjectReference<PhsHtmlEditor2> objRef;

    private ElementReference ContainerRef { get; set; }

    protected override async Task OnInitializedAsync()
    {
        contentHtml = Sanitize(InitialHtml);

        SetupToolBar();

        // The bool value of this preference decides whether any snippet support starts.
        var prefRes = await ((IPrefRepo)PrefRepo).Get(PrefName.SnippetView, null);
        var pref = prefRes.Result;

        canViewSnippets = pref.GetBoolPref(PrefName.SnippetView);
        if (!canViewSnippets) return;

        //Events
        SnippetSvc.MacroFired += CompleteSnippet;
        // Handlers are attached only after the preference check passes, so Dispose repeats that
        // check before detaching them.
        SnippetSvc.SelectionChanged += SnippetSelectionChanged;

        objRef ??= DotNetObjectReference.Create(this);

        // Mode picks the snippet type: Encounter for ChartNote, SecureMessage otherwise.
        await SnippetSvc.Initialize(SnippetType);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        if (firstRender)
        {
            // Runs only once, after the container element exists. The string names the JSInvokable
            // method below, which the observer calls on resize.
            await JSRuntime.InvokeVoidAsync("PHS.setupResizeObserver", objRef, ContainerRef, "SetSnippetWindowPosition");
        }
    }

    private async void CompleteSnippet()
    {
        if (!canViewSnippets || SnippetSvc.SelectedSnippet == null) return;

        // Removes the typed phrase plus one more character before inserting. For example, the
        // phrase "hx" removes three characters, then insertHtml puts the snippet text at the
        // caret.
        await JSRuntime.InvokeVoidAsync("PHS.backspace", SnippetSvc.Phrase.Length + 1);

        await EditorRef.ExecuteAsync(new HtmlCommandArgs("insertHtml", SnippetSvc.SelectedSnippet.SnippetText, true));
    }

    private async void SnippetSelectionChanged()
    {
        if (!canViewSnippets || SnippetSvc.SelectedSnippet == null) return;

        // Scrolls the list entry whose element id equals the snippet id into view.
        await JSRuntime.InvokeVoidAsync("PHS.scrollIntoViewById", SnippetSvc.SelectedSnippet.SnippetId);
    }

    SnippetType SnippetType => Mode == HtmlEditorMode.ChartNote ? SnippetType.Encounter : SnippetType.SecureMessage;

    private void SetupToolBar()
    {
        if (Mode == HtmlEditorMode.SecureMessage)
        {
            // Copies Telerik's default tool set so the shared list stays unchanged, then puts
            // Undo/Redo first and drops the image tool.
            MyTools = new List<IEditorTool>(EditorToolSets.Default);

            var undoRedoGroup = new EditorButtonGroup(
                new Undo(),
                new Redo()
            );
            MyTools.Insert(0, undoRedoGroup);

            var img = MyTools.FirstOrDefault(t => t is InsertImage);
            if (img != null)
                MyTools.Remove(img);
        }

        if (Mode == HtmlEditorMode.ChartNote)
        {
            // Builds a fresh list: Undo/Redo, then the three text styles, then a custom tool named
            // Status.
            MyTools = [];
            var btns = new EditorButtonGroup(
                new Undo(),
                new Redo()
            );
            MyTools.Insert(0, btns);

            var txtBtnGroup = new EditorButtonGroup(
                new Bold(),
                new Italic(),
                new Strikethrough()
            );
            MyTools.Add(txtBtnGroup);

            var statusTool = new CustomTool("Status");
            MyTools.Add(statusTool);
        }
    }

    private string Sanitize(string html) =>
        html;

    public string GetHtml()
    {
        return Sanitize(StripBlankSpace(contentHtml));
    }

    public async Task SetHtmlAsync(string html)
    {
        // Replaces the content through the editor's setHtml command rather than by writing
        // contentHtml.
        await EditorRef.ExecuteAsync(new HtmlCommandArgs("setHtml", Sanitize(html)));
    }

    private async Task DoValueChanged(string html)
    {
        // Normalising before storing means an editor holding only an empty paragraph reports "" to
        // both GetHtml and HtmlChanged.
        html = StripBlankSpace(html);
        contentHtml = html;

        // Without a bound listener the value is still stored for GetHtml.
        if (!HtmlChanged.HasDelegate) return;

        await HtmlChanged.InvokeAsync(Sanitize(html));
    }

    // This had to be a work around for a whitespace bug
    private static string StripBlankSpace(string html)
    {
        // Only the exact string "<p><br></p>" becomes "". For example, "<p><br></p><p>x</p>"
        // passes through unchanged.
        if (html == "<p><br></p>")
            html = "";

        return html;
    }

    public async Task FocusAsync()
    {
        // Focus goes through JS by class name, not through EditorRef.
        await JSRuntime.InvokeVoidAsync("PHS.focusToEndByClassName", "ProseMirror");
    }

    public void Dispose()
    {
        // Mirrors the init check, because handlers were attached only when snippets are viewable.
        if (!canViewSnippets) return;

        SnippetSvc.MacroFired -= CompleteSnippet;
        SnippetSvc.SelectionChanged -= SnippetSelectionChanged;
        SnippetSvc.ClearBuffer();
    }

    private async Task DoKeyDown(KeyboardEventArgs key)
    {
        // The service receives every key press together with the flag, even when snippets are off.
        await SnippetSvc.KeyPress(key, canViewSnippets);

        if (!canViewSnippets) return;

        // A hidden window clears the popup's inline position.
        if (!SnippetSvc.ShowWindow)
        {
            snippetWindowsStyle = "";
            return;
        }

        SetSnippetWindowPosition();
    }

    [JSInvokable]
    public void SetSnippetWindowPosition()
    {
        if (SnippetSvc?.ShowWindow ?? false)
        {
            // The synchronous Invoke needs the JS runtime to be in-process, as in Blazor
            // WebAssembly.
            var pos = ((IJSInProcessRuntime)JSRuntime).Invoke<CaretPosition>("PHS.getCaretPosition");

            var x = pos.GetActualX(150);
            var y = pos.GetActualY(150);

            // Places the popup 5px right of and below the adjusted caret. For example, x 200 and y
            // 40 give left:205px;top:45px.
            snippetWindowsStyle = $"left:{x + 5}px;top:{y + 5}px";

            // Needed because a call arriving from JS does not trigger a re-render on its own.
            StateHasChanged();
        }
    }
}
