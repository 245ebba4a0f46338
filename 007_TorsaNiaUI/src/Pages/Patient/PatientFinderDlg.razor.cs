/*
 * Renders a dialog that holds a patient finder inside a select chrome. When the user picks a
 * patient in the finder, that patient is passed to the chrome as the dialog's selection.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared.Dialogs;

namespace TorsaNia.UI.Pages.Patient;

public class PatientFinderDlg : DialogComponentBase
{

    /// <summary>
    /// Set by the reference capture in BuildRenderTree; the PatientSelected callback reads it, so
    /// it must be set before any patient is chosen.
    /// </summary>
    public SelectChrome selectChrome;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "patient-finder-dlg");
        builder.OpenComponent<SelectChrome>(2);
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(content =>
        {
            content.OpenComponent<PatientFinder>(4);
            content.AddComponentParameter(5, "Mode", PatientFinderMode.Dialog);
            // Forwards the chosen patient to the captured chrome instance rather than handling it
            // here.
            content.AddComponentParameter(6, "PatientSelected",
                EventCallback.Factory.Create<PatientFinderView>(this, pfv => selectChrome.Select<PatientFinderView>(pfv)));
            content.CloseComponent();
        }));
        // Must stay after the chrome's attributes and before CloseComponent, so that it attaches
        // to that component.
        builder.AddComponentReferenceCapture(7, value => selectChrome = (SelectChrome)value);
        builder.CloseComponent();
        builder.CloseElement();
    }

}
