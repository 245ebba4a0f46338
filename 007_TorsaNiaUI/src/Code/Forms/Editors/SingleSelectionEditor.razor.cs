/*
 * Modal editor that lets the user pick one value from a form object's selection list or type an
 * "Other" value. The render tree wraps a list box and an Other text box in the shared editor
 * chrome, which calls back into Close and FocusToFirst. Picking a list item closes the modal at
 * once with that value, while Close returns the Other text or cancels. The static
 * GetEstimatedHeight and EstimatedWidth let a caller size the popup before it is shown.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.JsInterop;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using System.Linq.Expressions;
using System.Timers;
using Telerik.Blazor.Components;

namespace TorsaNia.UI.Code.Forms.Editors;
public class SingleSelectionEditor : FormObjectEditorBase
{
    string? Other { get; set; }
    /// <summary>
    /// selectionMade and isReady gate SelectionChanged so the modal is closed at most once and not
    /// by changes raised before the first render completes.
    /// </summary>
    bool selectionMade = false;
    bool isReady = false;
    private IEnumerable<string>? Values { get; set; }

    private IEnumerable<string> Selections
    {
        get
        {
            // Ordered by DisplayOrder so the list follows that field regardless of the order of
            // items in FormObject.Selections.
            return FormObject.Selections.OrderBy(s => s.DisplayOrder).Select(s => s.SelectionValue);
        }
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<FormObjectEditorChrome>(0);
        builder.AddComponentParameter(1, "PositionStyles", PositionStyles);
        builder.AddComponentParameter(2, "CloseClicked", EventCallback.Factory.Create(this, Close));
        builder.AddComponentParameter(3, "RequestFocus", EventCallback.Factory.Create(this, FocusToFirst));
        builder.AddComponentParameter(4, "ChildContent", (RenderFragment)RenderContent);
        builder.CloseComponent();
    }

    private void RenderContent(RenderTreeBuilder builder)
    {
        builder.OpenElement(5, "div");
        if (FormObject != null)
        {
            builder.OpenComponent<DxListBox<string, string>>(7);
            builder.AddComponentParameter(8, "Data", Selections);
            builder.AddComponentParameter(9, "Values", Values);
            builder.AddComponentParameter(10, "CssClass", "selections");
            builder.AddComponentParameter(11, "tabindex", "0");
            builder.AddComponentParameter(12, "ValuesChanged", EventCallback.Factory.Create<IEnumerable<string>>(this, SelectionChanged));
            builder.CloseComponent();
            builder.OpenComponent<DxFormLayout>(14);
            builder.AddComponentParameter(15, "CssClass", "row-margin-0");
            builder.AddComponentParameter(16, "ChildContent", (RenderFragment)RenderOtherEntry);
            builder.CloseComponent();
        }
        builder.CloseElement();
    }

    private void RenderOtherEntry(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayoutItem>(17);
        builder.AddComponentParameter(18, "Caption", "Other");
        builder.AddComponentParameter(19, "ColSpanXs", 12);
        builder.AddComponentParameter(20, "Visible", FormObject.ShowOtherEntry);
        // Visibility follows ShowOtherEntry; the template ignores its context and always renders
        // the same text box.
        builder.AddComponentParameter(21, "Template", (RenderFragment<object>)(context => RenderOtherTextBox));
        builder.CloseComponent();
    }

    private void RenderOtherTextBox(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxTextBox>(22);
        builder.AddComponentParameter(23, "onkeypress", EventCallback.Factory.Create<KeyboardEventArgs>(this, OnKeyPress));
        builder.AddComponentParameter(24, "BindValueMode", BindValueMode.OnInput);
        builder.AddComponentParameter(25, "Text", Other);
        builder.AddComponentParameter(26, "TextChanged", EventCallback.Factory.Create<string>(this, value => Other = value));
        builder.AddComponentParameter(27, "TextExpression", (Expression<Func<string?>>)(() => Other));
        builder.CloseComponent();
    }

    protected override void OnInitialized()
    {
        // The list box takes a collection, so a single EditValue is wrapped in a one-item list;
        // null or empty means nothing is preselected.
        Values = String.IsNullOrEmpty(FormObject?.EditValue) ? new List<string>() : new List<string>() { FormObject.EditValue };
        Other = FormObject?.OtherValue;
    }

    protected override void OnAfterRender(bool firstRender)
    {
        base.OnAfterRender(firstRender);
        // Set only after a render completes, so a ValuesChanged raised while the list box first
        // binds Values is ignored by SelectionChanged.
        isReady = true;
    }

    void SelectionChanged(IEnumerable<string> values)
    {
        if (!isReady || selectionMade)
            return;
        selectionMade = true;
        Values = values;
        // Only the first value is returned because this is a single choice; any Other text typed
        // before clicking is not used on this path.
        ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(new FormObjectEditResult { Result = EditResult.OK, EditValue = Values.First() }));
    }

    private void OnKeyPress(KeyboardEventArgs arg)
    {
        // Enter in the Other box goes through Close, so an empty box cancels rather than
        // submitting.
        if(arg.Key == "Enter")       
            Close();        
    }

    private async Task FocusToFirst()
    {
        await SelectByClassName("selections");
    }
    public void Close()
    {
        if (!string.IsNullOrEmpty(Other)) //if there is 'OTHER' value, those values overrides selection
        {
            ModalInstance.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(new FormObjectEditResult { Result = EditResult.OK, EditValue = Other }));
        }
        else
        {
            Cancel();
        }
    }

    /// <summary>
    /// The text of each selection is measured through JS with argument 13 and split into 266-wide
    /// lines, and each line adds 27.67, capped at 200. For two items 300 and 100 wide this gives 2
    /// + 1 lines and 83.01, plus 108.5 for 191.51, which rounds up to 192.
    /// </summary>
    public static async Task<int> GetEstimatedHeight(FormElementModel formObject, IJSUtil jSUtil)
    {
        decimal selectionOffset = new decimal(0);
        foreach (SelectionModel s in formObject.Selections)
        {
            //estimate how many lines the selection text will take
            var info = await jSUtil.MeasureText(s.SelectionValue, 13);
            var lines = (int)Math.Ceiling((decimal)info.Width / 266);
            selectionOffset += 27.67m * lines;
        }
        //allow no more than 200px for selections, there is a scroll bar after that
        if (selectionOffset > 200)
            selectionOffset = 200;
        //"Other" text box
        decimal extraHtHeight = 0m;
        if (formObject.ShowOtherEntry)
        {
            extraHtHeight = 36m;
        }

        // The 36 added for the Other box is subtracted again here, so the total is the capped
        // offset plus 108.5 either way.
        var buff = 108.5m - extraHtHeight;
        return (int)Math.Ceiling(selectionOffset + extraHtHeight + buff);
    }
    public static int EstimatedWidth => 300;
}
