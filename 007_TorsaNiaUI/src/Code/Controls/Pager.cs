/*
 * Renders Previous and Next buttons around a "Page n" label. It never changes Page itself but
 * reports the clicked direction through PagerClicked, so the parent loads that page and passes the
 * new Page and ItemCount back in.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace TorsaNia.UI.Code.Controls;

/// <summary>
/// Previous and next buttons for lists paged on the server. The list only knows the rows of the
/// page it holds, so a full page (ItemCount equal to PageSize) means there may be a next page.
/// </summary>
public class Pager : ComponentBase
{
    public enum PagerClickDirection
    {
        Previous,
        Next
    }

    [Parameter] public int? Page { get; set; }
    [Parameter] public int ItemCount { get; set; }
    [Parameter] public int PageSize { get; set; }
    [Parameter] public EventCallback<PagerClickDirection> PagerClicked { get; set; }

    /// <summary>
    /// An unset Page is shown and treated as page 1.
    /// </summary>
    private int CurrentPage => Page.GetValueOrDefault(1);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "phs-pager d-flex align-items-center mt-1");

        builder.OpenElement(2, "button");
        builder.AddAttribute(3, "type", "button");
        builder.AddAttribute(4, "class", "btn btn-sm btn-outline-secondary phs-pager-previous");
        // Disabled on page 1 or lower; for example, Page null becomes 1, so Previous is disabled.
        builder.AddAttribute(5, "disabled", CurrentPage <= 1);
        // A disabled button raises no click, so a direction is reported only when that move is
        // allowed.
        builder.AddAttribute(6, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PagerClicked.InvokeAsync(PagerClickDirection.Previous)));
        builder.AddContent(7, "Previous");
        builder.CloseElement();

        builder.OpenElement(8, "span");
        builder.AddAttribute(9, "class", "mx-2");
        builder.AddContent(10, $"Page {CurrentPage}");
        builder.CloseElement();

        builder.OpenElement(11, "button");
        builder.AddAttribute(12, "type", "button");
        builder.AddAttribute(13, "class", "btn btn-sm btn-outline-secondary phs-pager-next");
        // Disabled only on a short page. With PageSize 20, a page of 20 rows keeps Next enabled
        // even if no further rows exist, while 19 rows disables it.
        builder.AddAttribute(14, "disabled", ItemCount < PageSize);
        builder.AddAttribute(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PagerClicked.InvokeAsync(PagerClickDirection.Next)));
        builder.AddContent(16, "Next");
        builder.CloseElement();

        builder.CloseElement();
    }
}
