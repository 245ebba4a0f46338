/*
 * Serves a test page at /test/editor with one button that opens the form object editor service on
 * a sample selection element. Clicking the button builds the element, awaits the service and
 * stores its result. The next render shows that result's code and returned edit value.
 */
using DevExpress.Blazor;
using TorsaNia.Shared.Models.Forms;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.Web.Virtualization;
using System.Drawing;
using TorsaNia.UI.Code.Forms.Commands;

namespace TorsaNia.UI.Code.Forms.Editors
{
    [Route("/test/editor")]
    public class TestComponent : ComponentBase
    {
        [Inject]
        private IFormObjectEditorSvc svc { get; set; }

        private FormObjectEditResult Result { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenComponent<DxButton>(0);
            builder.AddAttribute(1, "Text", "Test");
            builder.AddAttribute(2, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, Test));
            builder.CloseComponent();

            // Only the button shows until the first edit returns.
            if (Result != null)
            {
                builder.OpenElement(3, "div");

                builder.OpenElement(4, "h3");
                builder.AddContent(5, Result.Result);
                builder.CloseElement();

                builder.OpenElement(7, "h3");
                builder.AddContent(8, Result.EditValue);
                builder.CloseElement();

                builder.CloseElement();
            }
        }

        private async Task Test()
        {

            // The sample element's current value "Three" is one of its four selections, so the
            // editor opens with an existing choice.
            var formObject = new FormElementModel();
            formObject.EditValue = "Three";

            formObject.Selections.Add(new SelectionModel { SelectionValue = "One" });
            formObject.Selections.Add(new SelectionModel { SelectionValue = "Two" });
            formObject.Selections.Add(new SelectionModel { SelectionValue = "Three"});
            formObject.Selections.Add(new SelectionModel { SelectionValue = "Four"});

            // Passes a fixed mouse position of (300, 300) in the command context.
            FormObjectEditResult res = await svc.Edit(formObject, new FormObjectCmdContextInfo
            {
                MousePosition = new Point
                {
                    X = 300,
                    Y = 300
                }
            }); ;

            // Blazor re-renders after the awaited click handler finishes, so this assignment is
            // enough to display the result.
            Result = res;
        }
    }
}
