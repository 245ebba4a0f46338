/*
 * Routes /patient/{PatientId}/forms inside the PatientWorkPlace layout. On initialization it
 * records the patient and the Forms panel in the workplace state service, then renders a page
 * title and PatientFormList. The list's grid page and selected item are read from FormListState
 * and written back through their changed callbacks.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Forms;

/// <summary>
/// Workspace page for one patient's forms (the workplace's Forms tab, UrlMgr.PatientWP.Forms): the
/// form list, its page and selection kept in the workspace state like the other tabs.
/// </summary>
[Layout(typeof(PatientWorkPlace)), Route("/patient/{PatientId:int}/forms")]
public class PatientWPFormList : PatientWorkPlaceComponentBase
{
    [Parameter] public int PatientId { get; set; }

    protected override void OnInitialized()
    {
        // Both values are written each time the page initializes, and before base.OnInitialized
        // runs.
        PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Forms);
        base.OnInitialized();
    }

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Forms");
        builder.CloseComponent();

        builder.OpenComponent<PatientFormList>(2);
        builder.AddComponentParameter(3, "PatientId", (int?)PatientId);
        // Each render passes the stored page, and each change writes it straight back to
        // FormListState, so the state holds whatever page the user last moved to.
        builder.AddComponentParameter(4, "GridPageIndex", PatientWorkPlaceStateSvc.FormListState.GridPage);
        builder.AddComponentParameter(5, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => PatientWorkPlaceStateSvc.FormListState.GridPage = value));
        builder.AddComponentParameter(6, "SelectedItem", PatientWorkPlaceStateSvc.FormListState.SelectedItem);
        builder.AddComponentParameter(7, "SelectedItemChanged", EventCallback.Factory.Create<PatientFormViewModel>(this, value => PatientWorkPlaceStateSvc.FormListState.SelectedItem = value));
        builder.CloseComponent();
    }
}
