/*
 * Shows a list of values as clickable items inside a SelectChrome and reports which one was
 * picked. Each click passes the item's index, not the value, to Select, which forwards it to the
 * chrome captured in selectChrome. Cancelling sends a null index through the same path. The result
 * therefore holds a position in Values rather than the item itself.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class ListSelectDlg<TValue> : PhsComponentBase
    {
        [Parameter] public List<TValue> Values { get; set; }

        SelectChrome selectChrome;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<SelectChrome>(0);
            // Cancel is reported through the same Select path as a pick, with null in place of an
            // index.
            builder.AddComponentParameter(1, "CancelClicked", EventCallback.Factory.Create(this, () => Select(null)));
            builder.AddAttribute(2, "ChildContent", (RenderFragment)(content =>
            {
                content.OpenElement(3, "div");
                content.AddAttribute(4, "class", "mt-3");
                content.OpenComponent<DxFormLayout>(6);
                content.AddAttribute(7, "ChildContent", (RenderFragment)(layout =>
                {
                    layout.OpenComponent<DxFormLayoutItem>(8);
                    layout.AddComponentParameter(9, "ColSpanMd", 12);
                    layout.AddAttribute(10, "Template", (RenderFragment<object>)(context => item =>
                    {
                        item.OpenElement(11, "div");
                        item.AddAttribute(12, "class", "d-flex align-content-center");
                        item.OpenElement(14, "ul");
                        int index = 0;
                        foreach (TValue value in Values)
                        {
                            // Copied into a per-iteration local so that each click handler keeps
                            // its own position. Capturing index directly would give every handler
                            // the final count, for example 3 for a three-item list.
                            int selected = index;
                            item.OpenElement(16, "li");
                            item.AddAttribute(17, "class", "clickable");
                            item.AddAttribute(18, "key", index);
                            item.AddAttribute(19, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => Select(selected)));
                            // The cast to MarkupString inserts each entry's text as markup instead
                            // of HTML-encoding it. Every entry must be non-null because ToString
                            // is called on it.
                            item.AddContent(21, (MarkupString)value.ToString());
                            item.CloseElement();
                            index++;
                        }
                        item.CloseElement();
                        item.CloseElement();
                    }));
                    layout.CloseComponent();
                }));
                content.CloseComponent();
                content.CloseElement();
            }));
            builder.AddComponentReferenceCapture(22, chrome => selectChrome = (SelectChrome)chrome);
            builder.CloseComponent();
        }

        protected override void OnAfterRender(bool first)
        {
            if(first)
                this.SelectByClassName("select-combo");
        }

		private async Task Select(int? idx)
        {
            await selectChrome?.Select(idx);
        } 
	}
}
