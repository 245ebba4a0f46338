/*
 * Layout component that takes a caption and a value as plain string parameters for one displayed
 * entry.
 */
using TorsaNia.UI.Code.BaseComponent;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Code.Controls.Layout
{
    public partial class PhsDetailsDisplayItem: PhsComponentBase
    {
        [Parameter]
        public string Caption { get; set; }

        [Parameter]
        public string Value { get; set; }
    }
}
