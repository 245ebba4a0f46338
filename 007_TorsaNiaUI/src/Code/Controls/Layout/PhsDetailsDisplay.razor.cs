/*
 * Layout component whose parameters let a parent supply nested markup and an extra CSS class.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Code.Controls.Layout
{
    public partial class PhsDetailsDisplay: PhsComponentBase
    {
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        [Parameter]
        public string CssClass { get; set; }
    }
}
