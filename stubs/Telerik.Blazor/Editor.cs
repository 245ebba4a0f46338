// Stand-in for Telerik.Blazor: TelerikEditor edits HTML in a contenteditable area with a toolbar of the given tools (browser editing commands).
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.JSInterop;
using Telerik.Blazor.Components.Editor;

namespace Telerik.Blazor
{
    public enum EditorEditMode { Iframe, Div }
}

namespace Telerik.Blazor.Components.Editor
{
    public interface IEditorTool { }

    // A tool that runs one browser editing command.
    public abstract class EditorCommandTool : IEditorTool
    {
        internal abstract string Command { get; }
        internal abstract string Title { get; }
    }

    public class Undo : EditorCommandTool { internal override string Command => "undo"; internal override string Title => "↶"; }
    public class Redo : EditorCommandTool { internal override string Command => "redo"; internal override string Title => "↷"; }
    public class Bold : EditorCommandTool { internal override string Command => "bold"; internal override string Title => "B"; }
    public class Italic : EditorCommandTool { internal override string Command => "italic"; internal override string Title => "I"; }
    public class Strikethrough : EditorCommandTool { internal override string Command => "strikeThrough"; internal override string Title => "S"; }
    public class InsertImage : EditorCommandTool { internal override string Command => "insertImage"; internal override string Title => "Image"; }

    public class EditorButtonGroup : IEditorTool
    {
        public EditorButtonGroup(params IEditorTool[] tools) => Tools = tools.ToList();

        public List<IEditorTool> Tools { get; }
    }

    public class CustomTool : IEditorTool
    {
        public CustomTool(string name) => Name = name;

        public string Name { get; }
    }

    public static class EditorToolSets
    {
        /// <summary>
        /// This default holds only bold, italic, strikethrough and insert-image, unlike Telerik's
        /// EditorToolSets.Default, which has a much larger set of formatting tools.
        /// </summary>
        public static List<IEditorTool> Default => new()
        {
            new EditorButtonGroup(new Bold(), new Italic(), new Strikethrough()),
            new InsertImage(),
        };
    }

    public class HtmlCommandArgs
    {
        /// <summary>
        /// The inline argument is ignored in this stub, unlike Telerik, where it decides whether
        /// the HTML is inserted inline or as a block.
        /// </summary>
        public HtmlCommandArgs(string commandName, string value, bool? inline = null)
        {
            CommandName = commandName;
            Value = value;
        }

        public string CommandName { get; }
        public string Value { get; }
    }
}

namespace Telerik.Blazor.Components
{
    public class EditorPasteSettings : ComponentBase
    {
        [CascadingParameter] private TelerikEditor Editor { get; set; }

        /// <summary>
        /// ConvertMsLists is never passed to the browser code, so pasted Word lists are not
        /// converted here, unlike Telerik's editor, which turns them into HTML lists.
        /// </summary>
        [Parameter] public bool ConvertMsLists { get; set; }
        [Parameter] public bool RemoveAllAttributes { get; set; }
        [Parameter] public bool RemoveHtmlComments { get; set; }
        [Parameter] public List<string> StripTags { get; set; }

        protected override void OnParametersSet()
        {
            if (Editor != null) Editor.Paste = this;
        }
    }

    public class EditorCustomTool : ComponentBase
    {
        [CascadingParameter] private TelerikEditor Editor { get; set; }

        [Parameter] public string Name { get; set; }
        [Parameter] public RenderFragment ChildContent { get; set; }

        protected override void OnParametersSet() => Editor?.SetCustomTool(Name, ChildContent);
    }

    public class TelerikEditor : ComponentBase, IAsyncDisposable
    {
        [Inject] private IJSRuntime JS { get; set; }

        [Parameter] public string Value { get; set; }
        [Parameter] public EventCallback<string> ValueChanged { get; set; }
        [Parameter] public System.Linq.Expressions.Expression<Func<string>> ValueExpression { get; set; }
        [Parameter] public string Id { get; set; }
        [Parameter] public string Height { get; set; }
        /// <summary>
        /// EditMode is ignored here and the content is always edited in a contenteditable div,
        /// unlike Telerik, where Iframe mode puts the content in a separate iframe.
        /// </summary>
        [Parameter] public EditorEditMode EditMode { get; set; }
        [Parameter] public ICollection<IEditorTool> Tools { get; set; }
        [Parameter] public RenderFragment EditorSettings { get; set; }
        [Parameter] public RenderFragment EditorCustomTools { get; set; }

        internal EditorPasteSettings Paste;
        private readonly Dictionary<string, RenderFragment> customTools = new();
        private ElementReference content;
        private IJSObjectReference module;
        private DotNetObjectReference<TelerikEditor> self;
        private string shownHtml;

        internal void SetCustomTool(string name, RenderFragment fragment)
        {
            var known = customTools.ContainsKey(name ?? "");
            customTools[name ?? ""] = fragment;
            if (!known) StateHasChanged();
        }

        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            if (firstRender)
            {
                self = DotNetObjectReference.Create(this);
                module = await JS.InvokeAsync<IJSObjectReference>("import", "./_content/Telerik.Blazor/telerik-stand-in.js");
                await module.InvokeVoidAsync("initEditor", content, self, new
                {
                    stripTags = Paste?.StripTags,
                    removeAllAttributes = Paste?.RemoveAllAttributes ?? false,
                    removeHtmlComments = Paste?.RemoveHtmlComments ?? false
                });
            }
            // The area is edited by the browser, so the value is written only when the caller changed it.
            if (module != null && Value != shownHtml)
            {
                shownHtml = Value;
                await module.InvokeAsync<string>("exec", content, "setHtml", Value);
            }
        }

        [JSInvokable]
        public async Task HtmlChanged(string html)
        {
            shownHtml = html;
            Value = html;
            await ValueChanged.InvokeAsync(html);
        }

        public async Task ExecuteAsync(HtmlCommandArgs args)
        {
            if (module == null) return;
            var html = await module.InvokeAsync<string>("exec", content, args.CommandName, args.Value);
            await HtmlChanged(html);
        }

        private Task Run(EditorCommandTool tool) => ExecuteAsync(new HtmlCommandArgs(tool.Command, null));

        private void RenderTool(RenderTreeBuilder builder, IEditorTool tool)
        {
            switch (tool)
            {
                case EditorButtonGroup group:
                    builder.OpenElement(0, "div");
                    builder.AddAttribute(1, "class", "btn-group btn-group-sm me-1");
                    foreach (var t in group.Tools) builder.AddContent(2, b => RenderTool(b, t));
                    builder.CloseElement();
                    break;
                case EditorCommandTool command:
                    builder.OpenElement(3, "button");
                    builder.AddAttribute(4, "type", "button");
                    builder.AddAttribute(5, "class", "btn btn-outline-secondary btn-sm");
                    builder.AddAttribute(6, "title", command.GetType().Name);
                    builder.AddAttribute(7, "onmousedown:preventDefault", true);
                    builder.AddAttribute(8, "onclick", EventCallback.Factory.Create(this, () => Run(command)));
                    builder.AddContent(9, command.Title);
                    builder.CloseElement();
                    break;
                case CustomTool custom when customTools.TryGetValue(custom.Name, out var fragment):
                    builder.AddContent(10, fragment);
                    break;
            }
        }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<CascadingValue<TelerikEditor>>(0);
            builder.AddComponentParameter(1, "Value", this);
            builder.AddComponentParameter(2, "IsFixed", true);
            builder.AddComponentParameter(3, "ChildContent", (RenderFragment)(b =>
            {
                b.AddContent(4, EditorSettings);
                b.AddContent(5, EditorCustomTools);
            }));
            builder.CloseComponent();
            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "id", Id);
            builder.AddAttribute(8, "class", "k-editor d-flex flex-column border rounded");
            builder.AddAttribute(9, "style", $"height:{Height}");
            builder.OpenElement(10, "div");
            builder.AddAttribute(11, "class", "k-editor-toolbar d-flex align-items-center flex-wrap p-1 border-bottom");
            foreach (var tool in Tools ?? EditorToolSets.Default) builder.AddContent(12, b => RenderTool(b, tool));
            builder.CloseElement();
            builder.OpenElement(13, "div");
            builder.AddAttribute(14, "class", "ProseMirror k-editor-content flex-grow-1 overflow-auto p-2");
            builder.AddAttribute(15, "contenteditable", "true");
            builder.AddElementReferenceCapture(16, r => content = r);
            builder.CloseElement();
            builder.CloseElement();
        }

        public async ValueTask DisposeAsync()
        {
            try { if (module != null) await module.DisposeAsync(); }
            catch (JSDisconnectedException) { }
            self?.Dispose();
        }
    }
}
