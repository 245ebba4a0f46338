/*
 * Lists the snippets of one SnippetType in a DxGrid grouped by category, with an add button,
 * per-row copy and menu buttons, and one shared context menu offering View and Delete.
 * Initialization first loads the current user's id and three access prefs, then FetchSnippets
 * loads the list; the prefs decide whether add and delete are enabled and whether groups start
 * expanded. A row's menu button stores that row's snippet in clickedSnippet before opening the
 * context menu, and both View and Delete act on that field. After an edit or delete succeeds, the
 * list is fetched again and the field is cleared.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Snippet;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Snippets
{
    public class SnippetList : CyvirenComponentBase
    {
        #region Variables and Params
        [Inject] private ICurrentUserRepo CurrentUserRepo { get; set; }
        [Inject] private IMessageSvc MsgSvc { get; set; }
        [Inject] private IDialogSvc DlgSvc { get; set; }
        [Inject] private ISnippetRepo SnippetRepo { get; set; }
        [Inject] private ICachedPrefRepo PrefRepo { get; set; }
        /// <summary>
        /// Stays null until a fetch succeeds; a failed fetch leaves the previous list in place.
        /// </summary>
        private List<SnippetModel> Snippets;
        /// <summary>
        /// Stays 0 when the user lookup fails or returns no Id; it is passed unchanged to the
        /// editor dialog.
        /// </summary>
        private int currentUserId;
        /// <summary>
        /// Null until initialization finishes; each lookup below falls back to false, so add and
        /// delete stay disabled and groups stay collapsed meanwhile.
        /// </summary>
        private PrefDictionary prefs;
        [Parameter] public SnippetType Type { get; set; }
        /// <summary>
        /// Set by the reference capture during rendering, so it is only usable after the first
        /// render.
        /// </summary>
        private DxContextMenu contextMenu;
        /// <summary>
        /// Passed to CaptionFor together with "Category" to caption the category column.
        /// </summary>
        private System.Type t = typeof(SnippetModel);
        /// <summary>
        /// The snippet whose menu button was last pressed; View and Delete read it, and it is reset
        /// after either one completes.
        /// </summary>
        private SnippetModel clickedSnippet;
        #endregion

        #region Layout
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The scoped CSS hides the grid's header row and zeroes the fixed top body height, but
            // only inside snippet-list-container.
            builder.AddMarkupContent(0, "<style>\r\n    .snippet-list-container .dxbl-grid-header-row {\r\n        display: none !important;\r\n    }\r\n\r\n    .snippet-list-container .snippet-grid {\r\n        --dxbl-grid-top-fixed-body-height: 0rem !important;\r\n    }\r\n</style>\r\n");
            builder.OpenElement(1, "div");
            builder.AddAttribute(2, "class", "snippet-list-container");

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "dxbl-group");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "class", "snippet-list-header dxbl-group-header");
            builder.AddMarkupContent(7, "\r\n            Snippets\r\n            ");
            builder.OpenComponent<DxButton>(8);
            builder.AddComponentParameter(9, "IconCssClass", "oi oi-plus");
            builder.AddComponentParameter(10, "RenderStyleMode", ButtonRenderStyleMode.Text);
            builder.AddComponentParameter(11, "Enabled", prefs?.GetAccessPref(PrefName.SnippetAdd) ?? false);
            builder.AddComponentParameter(12, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => OpenSnippetEditor(true)));
            builder.AddComponentParameter(13, "aria-label", "open-button");
            builder.CloseComponent();
            builder.CloseElement();
            builder.CloseElement();

            // The grid is built only when at least one snippet exists; a null or empty list shows
            // "No Snippets" instead.
            if (Snippets?.Any() ?? false)
            {
                builder.OpenComponent<DxGrid>(14);
                builder.AddComponentParameter(15, "Data", Snippets);
                // With int.MaxValue as the page size, all snippets fit on a single page.
                builder.AddComponentParameter(16, "PageSize", int.MaxValue);
                builder.AddComponentParameter(17, "AllowGroup", false);
                builder.AddComponentParameter(18, "ShowGroupedColumns", false);
                // Group rows open on load only when the DefaultSnippetFoldersToOpen pref is true.
                builder.AddComponentParameter(19, "AutoExpandAllGroupRows", prefs?.GetAccessPref(PrefName.DefaultSnippetFoldersToOpen) ?? false);
                builder.AddComponentParameter(20, "AllowSelectRowByClick", false);
                builder.AddComponentParameter(21, "AllowSort", true);
                builder.AddComponentParameter(22, "CssClass", "snippet-grid h-100 w-100 mb-2");
                builder.AddComponentParameter(23, "Columns", (RenderFragment)BuildSnippetColumns);
                builder.CloseComponent();
            }
            else
            {
                builder.AddMarkupContent(24, "<div>No Snippets</div>");
            }
            builder.CloseElement();

            // A single context menu sits outside the grid and is shared by every row;
            // clickedSnippet records which row opened it.
            builder.OpenComponent<DxContextMenu>(25);
            builder.AddComponentParameter(26, "Items", (RenderFragment)BuildContextMenuItems);
            builder.AddComponentReferenceCapture(27, menu => contextMenu = (DxContextMenu)menu);
            builder.CloseComponent();
        }

        /// <summary>
        /// The first column has no field and draws each row through BuildSnippetCell. The second
        /// binds Category with GroupIndex 0, so rows are grouped by category, and
        /// ShowGroupedColumns false keeps that column from also showing as a cell.
        /// </summary>
        private void BuildSnippetColumns(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "Caption", "");
            builder.AddComponentParameter(2, "CellDisplayTemplate", (RenderFragment<GridDataColumnCellDisplayTemplateContext>)(context =>
                cellBuilder => BuildSnippetCell(cellBuilder, context.DataItem as SnippetModel)));
            builder.CloseComponent();

            builder.OpenComponent<DxGridDataColumn>(3);
            builder.AddComponentParameter(4, "FieldName", "Category");
            builder.AddComponentParameter(5, "Caption", CaptionFor(t, "Category"));
            builder.AddComponentParameter(6, "GroupIndex", 0);
            builder.CloseComponent();
        }

        /// <summary>
        /// Example: Name "Intro", Institutional true and SnippetText "Hello" produce "Intro (I) -
        /// Hello". A null snip produces " - ".
        /// </summary>
        private void BuildSnippetCell(RenderTreeBuilder builder, SnippetModel snip)
        {
            var text = snip?.Name;
            if (snip?.Institutional == true)
                text += " (I)";
            text = text + " - " + snip?.SnippetText;

            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "d-flex justify-content-between");

            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "me-1 text-elide");
            // The tooltip shows the bare SnippetText, without the name or the (I) marker.
            builder.AddAttribute(4, "title", snip?.SnippetText);
            builder.AddContent(5, text);
            builder.CloseElement();

            builder.OpenElement(6, "div");
            builder.AddAttribute(7, "class", "d-flex justify-content-center");

            builder.OpenComponent<DxButton>(8);
            builder.AddComponentParameter(9, "IconCssClass", "oi oi-clipboard");
            builder.AddComponentParameter(10, "RenderStyleMode", ButtonRenderStyleMode.Text);
            builder.AddComponentParameter(11, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => CopyToClipboard(snip?.SnippetText)));
            builder.AddComponentParameter(12, "aria-label", "copy-button");
            builder.CloseComponent();

            builder.OpenComponent<DxButton>(13);
            builder.AddComponentParameter(14, "IconCssClass", "oi oi-ellipses rotate-90");
            builder.AddComponentParameter(15, "RenderStyleMode", ButtonRenderStyleMode.Text);
            // The mouse arguments are forwarded so ShowAsync can place the menu where the click
            // happened.
            builder.AddComponentParameter(16, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, e => ShowContextMenu(e, snip)));
            builder.AddComponentParameter(17, "aria-label", "menu-button");
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }

        private void BuildContextMenuItems(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxContextMenuItem>(0);
            builder.AddComponentParameter(1, "Text", "View");
            // View passes isNew false, so the editor receives clickedSnippet's id.
            builder.AddComponentParameter(2, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => OpenSnippetEditor(false)));
            builder.CloseComponent();

            builder.OpenComponent<DxContextMenuItem>(3);
            builder.AddComponentParameter(4, "Text", "Delete");
            // Delete is enabled only when the SnippetDelete pref is true.
            builder.AddComponentParameter(5, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, Delete));
            builder.AddComponentParameter(6, "Enabled", prefs?.GetAccessPref(PrefName.SnippetDelete) ?? false);
            builder.CloseComponent();
        }
        #endregion

        #region Initialize
        /// <summary>
        /// The user id and prefs load inside one ShowAndInvoke call and the snippets in a second,
        /// so the prefs are ready before the first list fetch.
        /// </summary>
        protected override async Task OnInitializedAsync()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var userResult = await CurrentUserRepo.Get();
                if (userResult.Success)
                {
                    if (userResult.Result.Id.HasValue)
                        currentUserId = userResult.Result.Id.Value;
                }

                // Only these three prefs are requested, and they are the only ones this component
                // reads.
                prefs = (await PrefRepo.GetMany(PrefName.SnippetAdd, PrefName.SnippetDelete, PrefName.DefaultSnippetFoldersToOpen)).Result;
            });
            await FetchSnippets();
        }

        /// <summary>
        /// Filters by the Type parameter. A failed result returns early and leaves Snippets as it
        /// was; the callers that fetch after user actions then call StateHasChanged.
        /// </summary>
        private async Task FetchSnippets()
        {
            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                var snippetResult = await SnippetRepo.Get(new SnippetSearchArgsModel { SnippetType = Type });
                if (!snippetResult.Success)
                {
                    return;
                }
                
                Snippets = snippetResult.Result;
            });
        }
        #endregion

        #region Event Handlers
        private async Task CopyToClipboard(string textToCopy)
        {
            // Writes through the browser's clipboard API via JS interop; the success message
            // appears only after the call returns without throwing.
            await JSRuntime.InvokeVoidAsync("navigator.clipboard.writeText", textToCopy);
            MsgSvc.ShowSuccess("Snippet Text Copied to Clipboard", "Success");
        }

        private async Task OpenSnippetEditor(bool isNew = false)
        {
            // Builds distinct categories with null and empty entries removed for the editor. For
            // example, A, A, null, B becomes A, B. An empty list is used when no snippets are
            // loaded.
            var categories = Snippets?.Select(x => x.Category).Distinct().ToList() ?? new List<string>();
            categories.RemoveAll(string.IsNullOrEmpty);
            var dlgResult = await DlgSvc.ShowDlg<SnippetEditorDlg, SnippetModel>("Snippet Editor", new Dictionary<string, object>
            {
                { "CurrentUserId", currentUserId },
                { "SnippetId", isNew ? null : clickedSnippet?.SnippetId },
                { "Type", Type },
                { "Categories", categories }
            }, ModalDlgSizes.Medium);

            // A null result returns before the refetch and leaves clickedSnippet set.
            if (dlgResult == null) return;
            
            await FetchSnippets();

            clickedSnippet = null;
            StateHasChanged();
        }

        private async Task Delete()
        {
            // Relies on ShowContextMenu having set clickedSnippet first; a snippet without an id
            // ends the method here.
            if(!clickedSnippet.SnippetId.HasValue) 
                return;
            
            var dlgResult = await DlgSvc.ShowConfirmation(
                "Are you sure you want to delete this Snippet?", 
                false,
                ConfirmLabels.YesNo,
                "Confirm"
            );

            // Only Cancel stops the delete; any other dialog result goes on to delete.
            if (dlgResult == DialogResult.Cancel) return;

            await ProcessingSvc.ShowAndInvoke(async () =>
            {
                // The Delete result is not examined; the list is fetched again either way.
                await SnippetRepo.Delete(clickedSnippet!.SnippetId!.Value);
            });

            await FetchSnippets();

            clickedSnippet = null;
            StateHasChanged();
        }

        private async Task ShowContextMenu(Microsoft.AspNetCore.Components.Web.MouseEventArgs args, SnippetModel model)
        {
            // The field must be set before the menu opens so that View and Delete act on this row.
            clickedSnippet = model;
            await contextMenu.ShowAsync(args);
        }
        #endregion
    }
}
