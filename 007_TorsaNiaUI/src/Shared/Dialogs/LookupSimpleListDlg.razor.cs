/*
 * Shows a paged lookup list in a modal and returns the chosen entity through OkCancelChrome.
 * Selecting a row only arms the Ok button, while clicking an entry's name selects it and closes
 * straight away. Both paths end in Ok.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Pages.Admin.Lookups;
using System.ComponentModel.DataAnnotations;

namespace TorsaNia.UI.Shared.Dialogs
{
    public class LookupSimpleListDlg<T> :  PhsComponentBase where T : EntityModelBase
    {
        [Required]
        [Parameter]
        public LookupInfo LookupInfo { get; set; } = null!;

        [Parameter] 
        public object? Selected { get; set; }

        private OkCancelChrome okCancelChrome = default!;

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<OkCancelChrome>(0);
            builder.AddComponentParameter(1, nameof(OkCancelChrome.EnableOkButton), Selected != null);
            builder.AddComponentParameter(2, nameof(OkCancelChrome.OkClicked), EventCallback.Factory.Create(this, Ok));
            builder.AddAttribute(3, nameof(OkCancelChrome.ChildContent), (RenderFragment)(list =>
            {
                list.OpenComponent<SimpleList>(4);
                list.AddComponentParameter(5, "LookupInfo", LookupInfo);
                list.AddComponentParameter(6, "PageSize", 15);
                list.AddComponentParameter(7, "DisableActions", true);
                // An item that is not a T becomes null here, which disables Ok again.
                list.AddComponentParameter(8, "SelectionChanged", EventCallback.Factory.Create<object>(this, x => Selected = x as T));
                list.AddComponentParameter(9, "DisplayNameAsLink", true);
                // Shortcut path: SelectAndClose sets Selected and runs Ok without waiting for the
                // Ok button.
                list.AddComponentParameter(10, "NameLinkClicked", EventCallback.Factory.Create<object>(this, SelectAndClose));
                list.AddComponentParameter(11, "ShowFilterRow", false);
                list.CloseComponent();
            }));
            builder.AddComponentReferenceCapture(12, value => okCancelChrome = (OkCancelChrome)value);
            builder.CloseComponent();
        }

        private async Task SelectAndClose(object clicked)
        {
            Selected = clicked;
            await Ok();
        }
        private async Task Ok()
        {
            if (Selected != null)
            {
                // The cast yields null when Selected is not a T, for example after SelectAndClose
                // receives an object of another type.
                await okCancelChrome?.Select(Selected as T);
            }

            await okCancelChrome?.Select((LookupItemModel?)null);
        }
    }
}
