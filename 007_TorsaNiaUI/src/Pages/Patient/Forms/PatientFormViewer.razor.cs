/*
 * Displays one patient form as a bordered table of its elements. SetParametersAsync raises a
 * reload flag when PatientFormId changes, and OnAfterRenderAsync consumes that flag by calling
 * Fetch. Fetch stores the loaded FormModel and re-renders, so BuildRenderTree can emit one
 * FormElementViewer per element.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.Shared.Models.Forms;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Forms;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Patient.Forms;

public class PatientFormViewer : CyvirenComponentBase
{
    [Inject] private IPatientFormViewRepo FormViewRepo { get; set; }

    [Parameter, EditorRequired] public int? PatientFormId { get; set; }

    private bool reload;
    private FormModel Form { get; set; }

    public override Task SetParametersAsync(ParameterView parameters)
    {
        // Set from the ParameterChanged check against the current PatientFormId, which is read
        // before the base assigns the new value.
        this.reload = parameters.ParameterChanged(nameof(this.PatientFormId),this.PatientFormId);
        return base.SetParametersAsync(parameters);
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Loading happens after a render, so the first render shows only the style block until
        // Form arrives.
        if (this.reload)
        { 
            // Cleared before awaiting, so the render that Fetch triggers does not start another
            // fetch.
            this.reload = false;
            await Fetch();
        }

        this.reload = false;
    }

    private async Task Fetch()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var result = await FormViewRepo.Get(PatientFormId.Value);
            
            Form = result.Result;
            this.StateHasChanged();
        });
    }

    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Emitted on every render, even before Form loads. It splits each table row's cells into
        // two equal halves and lets long text wrap.
        __builder.AddMarkupContent(0, "<style>\r\n    .form-table td {\r\n        width: 50%;\r\n        white-space: normal !important;\r\n    }\r\n</style>");
        if (Form != null)
        {
            __builder.OpenElement(1, "div");
            __builder.AddAttribute(2, "class", "mt-2 mb-2 ms-1 overflow-auto");
            __builder.OpenElement(3, "table");
            __builder.AddAttribute(4, "class", "table table-bordered table-responsive form-table");
            __builder.OpenElement(5, "tbody");
            foreach (FormElementModel element in Form.FormElements)
            {
                // One viewer per element inside the tbody. A repeated sequence number is normal
                // inside a loop, and without keys the rows are matched by position.
                __builder.OpenComponent<FormElementViewer>(6);
                __builder.AddAttribute(7, "Element", element);
                __builder.CloseComponent();
            }
            __builder.CloseElement();
            __builder.CloseElement();
            __builder.CloseElement();
        }
      
    }
}
