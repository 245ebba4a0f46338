/*
 * Shows a dialog with the original HTML rendered read-only above a plain-text memo for the
 * replacement. When OK is clicked, OkClicked sends the original HTML and the new text to the
 * encounter repository as a MakeInlineAddendumModel. On success it hands the returned value to the
 * OkCancelChrome's Select; on failure it returns and the dialog stays open. NewText is shared
 * between the memo's change callback and OkClicked. The chrome reference is captured during
 * rendering.
 */
using System.Linq.Expressions;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient.Encounter.Charting;

public class InlineAddendumEditorDlg : DialogComponentBase
{
    /// <summary>
    /// One class is applied to both the layout group and its item, so the wrapper and the inner
    /// cell pick up the same style.
    /// </summary>
    private const string LayoutCssClass = "phs-layout-no-padding";

    #region Services

    [Inject]
    private IEncounterRepo encRepo { get; set; }

    #endregion Services

    #region Parameters

    /// <summary>
    /// Rendered as a MarkupString, so its HTML shows as formatting rather than as escaped tags.
    /// </summary>
    [Parameter]
    public string OriginalText { get; set; }

    #endregion Parameters

    #region Properties

    /// <summary>
    /// Stays null until the user types; OkClicked sends an empty string in that case.
    /// </summary>
    private string NewText { get; set; }

    #endregion Properties

    #region View Children

    private OkCancelChrome okCancelChrome;

    #endregion View Children

    #region Rendering

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<OkCancelChrome>(0);
        builder.AddComponentParameter(1, "EnableOkButton", true);
        builder.AddComponentParameter(2, "ConfirmCancel", true);
        builder.AddComponentParameter(3, "OkClicked", EventCallback.Factory.Create(this, OkClicked));
        builder.AddAttribute(4, "ChildContent", (RenderFragment)(chromeBuilder =>
        {
            chromeBuilder.OpenComponent<DxFormLayout>(5);
            chromeBuilder.AddAttribute(6, "ChildContent", (RenderFragment)(layoutBuilder =>
            {
                // AddTextGroup restarts its sequence numbers at 0 on every call. Each region gives
                // one call its own sequence scope, so the two groups' frames are not confused when
                // diffing.
                layoutBuilder.OpenRegion(7);
                AddTextGroup(layoutBuilder, "Original Text", RenderOriginalText);
                layoutBuilder.CloseRegion();

                layoutBuilder.OpenRegion(8);
                AddTextGroup(layoutBuilder, "Replacement Text", RenderReplacementEditor);
                layoutBuilder.CloseRegion();
            }));
            chromeBuilder.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(9, value => okCancelChrome = (OkCancelChrome)value);
        builder.CloseComponent();
    }

    /// <summary>
    /// Wraps the content in a captioned group holding a single item that spans all 12 columns at
    /// the smallest breakpoint.
    /// </summary>
    private static void AddTextGroup(RenderTreeBuilder builder, string caption, RenderFragment content)
    {
        builder.OpenComponent<DxFormLayoutGroup>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "CssClass", LayoutCssClass);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(groupBuilder =>
        {
            groupBuilder.OpenComponent<DxFormLayoutItem>(4);
            groupBuilder.AddComponentParameter(5, "ColSpanXs", 12);
            groupBuilder.AddComponentParameter(6, "CssClass", LayoutCssClass);
            // The template ignores its context argument and always returns the same content
            // fragment.
            groupBuilder.AddAttribute(7, "Template", (RenderFragment<object>)(_ => content));
            groupBuilder.CloseComponent();
        }));
        builder.CloseComponent();
    }

    private void RenderOriginalText(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "px-2 py-1");
        builder.AddContent(2, (MarkupString)OriginalText);
        builder.CloseElement();
    }

    private void RenderReplacementEditor(RenderTreeBuilder builder)
    {
        // Gives the memo an expression that identifies the bound NewText property, alongside the
        // Text and TextChanged pair.
        Expression<Func<string>> textExpression = () => NewText;

        builder.OpenComponent<PhsMemo>(0);
        // OnInput updates NewText on each keystroke. OK therefore sees the latest text even if the
        // memo never loses focus.
        builder.AddComponentParameter(1, "BindValueMode", BindValueMode.OnInput);
        builder.AddComponentParameter(2, "TextAreaCssClass", "new-text");
        builder.AddComponentParameter(3, "Rows", 4);
        builder.AddComponentParameter(4, "Text", NewText);
        builder.AddComponentParameter(5, "TextChanged", EventCallback.Factory.Create<string>(this, value => { NewText = value; }));
        builder.AddComponentParameter(6, "TextExpression", textExpression);
        builder.CloseComponent();
    }

    #endregion Rendering

    #region Component Life Cycle

    protected override async Task OnInitializedAsync()
    {
        // Targets the "new-text" class that RenderReplacementEditor sets as the memo's
        // TextAreaCssClass.
        await FocusByClassName("new-text");
    }

    #endregion Component Life Cycle

    #region Events

    private async Task OkClicked()
    {
        var fixResult = await encRepo.MakeInlineAddendum(new MakeInlineAddendumModel
                                                         {
                                                             OldHtml         = OriginalText,
                                                             ReplacementText = NewText ?? string.Empty
                                                         });

        // A null response and a response whose Success is false both return early, leaving the
        // dialog open.
        if (fixResult?.Success != true)
        {
            return;
        }

        // Result is read through .Value, so this line relies on a successful response carrying a
        // value.
        await okCancelChrome.Select(fixResult.Result.Value);
    }

    #endregion Events
}
