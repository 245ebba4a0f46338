/*
 * A dialog for picking one of a patient's guarantors. It puts the guarantor list inside a
 * SelectChrome frame. Clicking a guarantor passes that model to the frame's Select method through
 * the captured frame reference.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Guarantor;
using TorsaNia.UI.Shared.Dialogs;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Guarantor;
public class GuarantorListDlg : DialogComponentBase
{
    /// <summary>
    /// The reference capture below fills this in during rendering. It stays null until the first
    /// render has finished.
    /// </summary>
    private SelectChrome dlgRef;
    [Parameter]
    public int PatientId { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<SelectChrome>(0);
        builder.AddAttribute(1, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<GuarantorList>(2);
            content.AddComponentParameter(3, "PatientId", PatientId);
            content.AddComponentParameter(4, "OnGuarantorClick", EventCallback.Factory.Create<GuarantorModel>(this, SelectAndClose));
            // With this flag, clicking a guarantor's relationship also counts as picking it.
            content.AddComponentParameter(5, "SelectOnRelationshipClick", true);
            content.CloseComponent();
        }));
        // This keeps the rendered SelectChrome so that SelectAndClose can call into it.
        builder.AddComponentReferenceCapture(6, component => dlgRef = (SelectChrome)component);
        builder.CloseComponent();
    }

    private void SelectAndClose(GuarantorModel mod)
    {
        // The null-conditional call means a click that arrives before the reference is captured
        // does nothing.
        dlgRef?.Select(mod);
    }
}
