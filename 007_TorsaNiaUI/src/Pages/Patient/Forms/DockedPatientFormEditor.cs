/*
 * Hosts the patient form viewer as a dockable page. It renders only a PatientFormViewer bound to
 * PatientFormId, and it always reports that it has no unsaved changes.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Docking;
using TorsaNia.UI.Code.Forms;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Forms;

public class DockedPatientFormEditor : PhsComponentBase, IDockable
{
    [Inject]
    private IPatientFormViewRepo FormViewRepo { get; set; }

    [Parameter] public int PatientFormId { get; set; }
    [Parameter] public bool IsDocked { get; set; }
    [Parameter] public int HashCode { get; set; }
    [Parameter] public EventCallback<RemovePageActionArgs> RemovePageAction { get; set; }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PatientFormViewer>(0);
        // The id is boxed as a nullable int, so the viewer always gets a concrete value here and
        // never null.
        builder.AddComponentParameter(1, "PatientFormId", (int?)PatientFormId);
        builder.CloseComponent();
    }

    /// <summary>
    /// This is a constant false because the wrapper keeps no editable state of its own.
    /// </summary>
    public bool IsDirty() => false;
}
