/*
 * Base for the modal form-object editors: each receives the element and a CSS position string as
 * parameters and gets its modal instance through cascading. Cancel closes the modal with a Cancel
 * outcome.
 */
using TorsaNia.Shared.Models.Forms;
using Microsoft.AspNetCore.Components;
using Blazored.Modal;
using TorsaNia.UI.Code.BaseComponent;

namespace TorsaNia.UI.Code.Forms.Editors
{
    public class FormObjectEditorBase: PhsComponentBase
    {
        [CascadingParameter]
        protected BlazoredModalInstance? ModalInstance { get; set; }

        [Parameter]
        public FormElementModel FormObject { get; set; }

        [Parameter]
        public string PositionStyles {get; set;}
       
        protected virtual void Cancel()
        {
            FormObjectEditResult result = new() { Result = EditResult.Cancel };          
            // Closes as Ok rather than cancelled, so the caller reads the Cancel outcome from the
            // data; with no cascaded ModalInstance this throws.
            ModalInstance!.CloseAsync(Blazored.Modal.Services.ModalResult.Ok(result));
        }


    }
}
