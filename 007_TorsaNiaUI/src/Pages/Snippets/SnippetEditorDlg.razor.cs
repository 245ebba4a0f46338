/*
 * Runs a Blazor dialog that either loads an existing snippet or builds a new one, lets the user
 * edit its name, category, institutional flag, divisions and text, and then saves it.
 * OnInitializedAsync loads the snippet, the permission prefs and the division lookup inside
 * ProcessingSvc.ShowAndInvoke, and then puts the cursor in the name box. BuildRenderTree draws the
 * OK/Cancel chrome and shows the form only once a snippet exists. Each editor writes straight back
 * into the shared snippet field. DivisionsChanged keeps the tag box selection and
 * snippet.DivisionsIds in step. OkClicked may ask for confirmation, then saves, clears the cached
 * snippets for Type and hands the saved result to the chrome.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Snippet;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Snippets;

public class SnippetEditorDlg : DialogComponentBase {
    //*******************************************************************************
    // Public Interface

    [Parameter] public int CurrentUserId { get; set; }
    /// <summary>
    /// A null value creates a new snippet; any other value is loaded through SnippetRepo.
    /// </summary>
    [Parameter] public int? SnippetId { get; set; }
    /// <summary>
    /// Used only to stamp a new snippet's SnippetType and to pick which cached snippet set is
    /// cleared after a save.
    /// </summary>
    [Parameter] public SnippetType Type { get; set; }
    /// <summary>
    /// These are offered in sorted order as suggestions; free text is still accepted, and a null
    /// list gives the combo no items.
    /// </summary>
    [Parameter] public List<string> Categories { get; set; }


    //*******************************************************************************
    // Private Data

    private SnippetModel snippet;
    private List<LookupItemModel> divisions;
    /// <summary>
    /// A nullable-int view of snippet.DivisionsIds, which is the value type the tag box binds to;
    /// DivisionsChanged keeps the two in step.
    /// </summary>
    private IEnumerable<int?> selectedDivisions;
    /// <summary>
    /// Captured during rendering and used by OkClicked to pass the saved result back through the
    /// dialog chrome.
    /// </summary>
    private OkCancelChrome dlgRef;
    /// <summary>
    /// Set once during initialisation; it drives the OK button and every editor's read-only state.
    /// </summary>
    private bool canEdit;
    private bool canManageInstitutional;


    //*******************************************************************************
    // Layout

    protected override void BuildRenderTree(RenderTreeBuilder builder) {
        // Sequence numbers are fixed literals so Blazor's diffing can match frames across renders.
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "Description", Description);
        builder.AddComponentParameter(2, "EnableOkButton", canEdit);
        // Cancel asks for confirmation only when there are unsaved edits; before the snippet loads
        // it is false.
        builder.AddComponentParameter(3, "ConfirmCancel", snippet?.Dirty ?? false);
        builder.AddComponentParameter(4, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(5, "ChildContent", (RenderFragment)(content => {
            // Until initialisation assigns a snippet, the chrome renders empty; the render after
            // OnInitializedAsync fills in the form.
            if (snippet == null) return;

            content.OpenComponent<DxFormLayout>(6);
            content.AddAttribute(7, "ChildContent", (RenderFragment)(items => {
                items.OpenComponent<DxFormLayoutItem>(8);
                items.AddComponentParameter(9, "Caption", "Name");
                items.AddComponentParameter(10, "ColSpanMd", 6);
                items.AddAttribute(11, "ChildContent", (RenderFragment<object>)(_ => editor => {
                    editor.OpenComponent<PhsTextBox>(12);
                    editor.AddComponentParameter(13, "ReadOnly", !canEdit);
                    // OnInitializedAsync uses this CSS class to find the name input and focus it.
                    editor.AddComponentParameter(14, "InputCssClass", "snippet-name-input");
                    editor.AddComponentParameter(15, "Text", snippet.Name);
                    editor.AddComponentParameter(16, "TextChanged", EventCallback.Factory.Create<string>(this, value => { snippet.Name = value; }));
                    // The expression tells the form which model property the editor is bound to,
                    // for validation and naming.
                    editor.AddComponentParameter(17, "TextExpression", (Expression<Func<string>>)(() => snippet.Name));
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(19);
                items.AddComponentParameter(20, "Caption", "Category");
                items.AddComponentParameter(21, "ColSpanMd", 6);
                items.AddAttribute(22, "ChildContent", (RenderFragment<object>)(_ => editor => {
                    editor.OpenComponent<DxComboBox<string, string>>(23);
                    editor.AddComponentParameter(24, "Data", (IEnumerable<string>)Categories?.Order().ToList());
                    editor.AddComponentParameter(25, "AllowUserInput", true);
                    editor.AddComponentParameter(26, "DropDownTriggerMode", DropDownTriggerMode.Input);
                    editor.AddComponentParameter(27, "SearchMode", ListSearchMode.AutoSearch);
                    editor.AddComponentParameter(28, "SearchFilterCondition", ListSearchFilterCondition.StartsWith);
                    editor.AddComponentParameter(29, "ClearButtonDisplayMode", DataEditorClearButtonDisplayMode.Auto);
                    editor.AddComponentParameter(30, "ReadOnly", !canEdit);
                    editor.AddComponentParameter(31, "maxlength", "20");
                    editor.AddComponentParameter(32, "autocomplete", "nope");
                    editor.AddComponentParameter(33, "Text", snippet.Category);
                    editor.AddComponentParameter(34, "TextChanged", EventCallback.Factory.Create<string>(this, value => { snippet.Category = value; }));
                    editor.AddComponentParameter(35, "TextExpression", (Expression<Func<string>>)(() => snippet.Category));
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(37);
                items.AddComponentParameter(38, "Caption", "Institutional");
                items.AddComponentParameter(39, "ColSpanMd", 6);
                items.AddAttribute(40, "ChildContent", (RenderFragment<object>)(_ => editor => {
                    editor.OpenComponent<PhsCheckBox<bool?>>(41);
                    // The user must be allowed both to edit this snippet and to manage
                    // institutional snippets.
                    editor.AddComponentParameter(42, "Enabled", canManageInstitutional && canEdit);
                    editor.AddComponentParameter(43, "AllowIndeterminate", false);
                    editor.AddComponentParameter(44, "Checked", snippet.Institutional);
                    editor.AddComponentParameter(45, "CheckedChanged", EventCallback.Factory.Create<bool?>(this, value => { snippet.Institutional = value; }));
                    editor.AddComponentParameter(46, "CheckedExpression", (Expression<Func<bool?>>)(() => snippet.Institutional));
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(48);
                items.AddComponentParameter(49, "Caption", "Divisions");
                items.AddComponentParameter(50, "ColSpanMd", 6);
                items.AddAttribute(51, "ChildContent", (RenderFragment<object>)(_ => editor => {
                    editor.OpenComponent<DxTagBox<LookupItemModel, int?>>(52);
                    editor.AddComponentParameter(53, "Data", (IEnumerable<LookupItemModel>)divisions);
                    editor.AddComponentParameter(54, "TextFieldName", "Description");
                    editor.AddComponentParameter(55, "ValueFieldName", "Id");
                    editor.AddComponentParameter(56, "Values", selectedDivisions);
                    editor.AddComponentParameter(57, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<int?>>(this, DivisionsChanged));
                    editor.AddComponentParameter(58, "ValuesExpression", (Expression<Func<IEnumerable<int?>>>)(() => selectedDivisions));
                    // Editable only when the user can edit and Institutional is not explicitly
                    // false; a null flag leaves the box editable.
                    editor.AddComponentParameter(59, "ReadOnly", !canEdit || snippet?.Institutional == false);
                    editor.CloseComponent();
                }));
                items.CloseComponent();

                items.OpenComponent<DxFormLayoutItem>(61);
                items.AddComponentParameter(62, "ColSpanMd", 12);
                items.AddComponentParameter(63, "Caption", "Text");
                items.AddAttribute(64, "ChildContent", (RenderFragment<object>)(_ => editor => {
                    editor.OpenComponent<PhsMemo>(65);
                    editor.AddComponentParameter(66, "Rows", 4);
                    editor.AddComponentParameter(67, "ReadOnly", !canEdit);
                    editor.AddComponentParameter(68, "Text", snippet.SnippetText);
                    editor.AddComponentParameter(69, "TextChanged", EventCallback.Factory.Create<string>(this, value => { snippet.SnippetText = value; }));
                    editor.AddComponentParameter(70, "TextExpression", (Expression<Func<string>>)(() => snippet.SnippetText));
                    editor.CloseComponent();
                }));
                items.CloseComponent();
            }));
            content.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(71, value => dlgRef = (OkCancelChrome)value);
        builder.CloseComponent();
    }


    //*******************************************************************************
    // Event Handlers

    protected override async Task OnInitializedAsync() {
        await ProcessingSvc.ShowAndInvoke(async () => {
            if (SnippetId != null) {
                var snippetResult = await SnippetRepo.Get(SnippetId.Value);
                // On a failed load the rest of the lambda is skipped: snippet stays null, canEdit
                // stays false and no divisions are looked up.
                if (!snippetResult.Success) return;
                snippet = snippetResult.Result;
                if (snippet.DivisionsIds != null) {
                    // Select is lazy, so this enumerates the snippet's list when it is read.
                    selectedDivisions = snippet.DivisionsIds.Select(x => (int?)x);
                }
            } else {
                snippet = new SnippetModel {
                    Institutional = false,
                    SnippetType = Type,
                    DravivelUserId = CurrentUserId
                };
                selectedDivisions = new List<int?>();
            }

            var prefs = await PrefRepo.GetMany(PrefName.SnippetEdit, PrefName.SnippetInstitutionalAdmin);
            canManageInstitutional = prefs.Result.GetAccessPref(PrefName.SnippetInstitutionalAdmin);
            // && binds tighter than ||, so new snippets are always editable. An existing one needs
            // the SnippetEdit pref, and if it is institutional also the admin pref. For example,
            // an institutional snippet with SnippetEdit granted but no admin pref gives false.
            canEdit = snippet.IsNew
                   || prefs.Result.GetAccessPref(PrefName.SnippetEdit)
                   && (!(snippet.Institutional ?? false) || canManageInstitutional);

            // Runs after the snippet is known because its current DivisionsIds are passed into the
            // lookup request.
            divisions = (await LookupRepo.Get(LookupArg.Make(LookupName.Division, snippet.DivisionsIds))).Result;
        });

        // Runs outside ShowAndInvoke, after the load completes.
        await SelectByClassName("snippet-name-input");
    }

    private void DivisionsChanged(IEnumerable<int?> values) {
        selectedDivisions = values;

        // The list is created if missing and then rebuilt from scratch, dropping nulls. For
        // example, {3, null, 5} becomes [3, 5].
        snippet.DivisionsIds ??= new List<int>();
        snippet.DivisionsIds.Clear();
        selectedDivisions?.ForEach(x => {
            Console.WriteLine(x);
            if (x != null) {
                snippet.DivisionsIds.Add((int)x);
            }
        });
    }

    private async void OkClicked() {
        // Only institutional snippets with no divisions prompt the user; choosing Cancel abandons
        // the save.
        if ((snippet.Institutional ?? false) && !snippet.DivisionsIds.Any()) {
            if (await DlgSvc.ShowConfirmation("This Snippet has no Applicable Divisions selected and will not be visible to any users. Do you still wish to save?") == DialogResult.Cancel) {
                return;
            }
        }

        await ProcessingSvc.ShowAndInvoke(async () => {
            var result = await SnippetRepo.Save(snippet);
            if (!result.Success) {
                return;
            }

            // The cache for this snippet type is cleared only after a successful save, so later
            // reads pick up the change.
            CachedSnippetRepo.Clear(Type);
            // The saved snippet returned by the repository is what the dialog hands back, not the
            // local copy.
            await dlgRef.Select(result.Result);
        });
    }


    //*******************************************************************************
    // Injected Components

    [Inject] IDialogSvc DlgSvc { get; set; }
    /// <summary>
    /// The cached repos serve prefs, lookups and snippet-cache clearing, while SnippetRepo does the
    /// direct get and save.
    /// </summary>
    [Inject] ICachedPrefRepo PrefRepo { get; set; }
    [Inject] ICachedLookupRepo LookupRepo { get; set; }
    [Inject] ICachedSnippetRepo CachedSnippetRepo { get; set; }
    [Inject] ISnippetRepo SnippetRepo { get; set; }

}
