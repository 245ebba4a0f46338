/*
 * Base for custom lookup editors, giving them the id of the entry being edited plus callbacks
 * raised on save and on cancel.
 */
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using Microsoft.AspNetCore.Components;

namespace TorsaNia.UI.Pages.Admin.Lookups
{
    public class CustomLookupEditorBase : PhsComponentBase
    {
        [Parameter]
        public int? UniqueId { get; set; }
        
        [Parameter]
        public EventCallback<EntityModelBase> OnSave { get; set; }
        
        [Parameter]
        public EventCallback OnCancelled { get; set; }
    }
}
