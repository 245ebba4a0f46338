/*
 * Patient workplace page under /patient/{PatientId}/Contacts. It shows a New Contact button and
 * the patient's emergency contact list. The button calls DoNew on the list component through a
 * captured reference, so the list handles creation itself. The list's grid page and selection are
 * bound to PatientWorkPlaceStateSvc.EmergencyContactListState. OnInitialized registers the
 * Contacts panel and patient id. OnInitializedAsync reads the entity preferences that decide
 * whether adding is allowed. Unlike the appointment page there is no loading gate, so the list
 * renders at once while the button waits for the permission.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Contact;

[Route("/patient/{PatientId:int}/Contacts")]
[Layout(typeof( PatientWorkPlace ))]
public class PatientWPContactList : PatientWorkPlaceComponentBase
{
    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Contacts");
        builder.CloseComponent();

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "patient-wp-list-layout");

        builder.OpenComponent<CommandContainer>(5);
        builder.AddComponentParameter(6, "CssClass", "mb-2 mt-1");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)(commands =>
        {
            commands.OpenComponent<DxButton>(8);
            commands.AddComponentParameter(9, "Text", "New Contact");
            // Creation is delegated to the list component; the reference is filled by the capture
            // on the list below.
            commands.AddComponentParameter(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, new Func<Task>(() => contactList?.DoNew())));
            // Remains disabled until the preference lookup in OnInitializedAsync sets canAdd and
            // the page re-renders.
            commands.AddComponentParameter(11, "Enabled", canAdd);
            commands.CloseComponent();
        }));
        builder.CloseComponent();

        // Rendered on every pass, without waiting for the preference lookup.
        builder.OpenComponent<PatientEmergencyContactList>(13);
        builder.AddComponentParameter(14, "PatientId", PatientId);
        builder.AddComponentParameter(15, "SelectedItem", SelectedContact);
        builder.AddComponentParameter(16, "SelectedItemChanged", EventCallback.Factory.Create<PatientEmergencyContactModel>(this, value => SelectedContact = value));
        builder.AddComponentParameter(17, "GridPageIndex", ActivePageIndex);
        builder.AddComponentParameter(18, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => ActivePageIndex = value));
        // Captures the list instance so the New Contact button can call DoNew on it.
        builder.AddComponentReferenceCapture(19, reference => contactList = (PatientEmergencyContactList)reference);
        builder.CloseComponent();

        builder.CloseElement();
    }
    #endregion

    #region Parameters

    [Parameter] public int PatientId { get; set; }

    #endregion

    #region Properties
    /// <summary>
    /// Reads and writes EmergencyContactListState.GridPage in the shared workplace state instead of
    /// a local field.
    /// </summary>
    public int ActivePageIndex
    {
        get => PatientWorkPlaceStateSvc.EmergencyContactListState.GridPage;
        set => PatientWorkPlaceStateSvc.EmergencyContactListState.GridPage = value;
    }
    #endregion

    #region Private Properties
    /// <summary>
    /// The selected contact is kept in the shared workplace state, alongside the grid page.
    /// </summary>
    private PatientEmergencyContactModel SelectedContact
    {
        get => PatientWorkPlaceStateSvc.EmergencyContactListState.SelectedItem;
        set => PatientWorkPlaceStateSvc.EmergencyContactListState.SelectedItem = value;
    }

    private PatientEmergencyContactList contactList;
    /// <summary>
    /// False until the entity preferences have loaded.
    /// </summary>
    private bool canAdd = false;

    #endregion

    #region Overrides
    protected async override Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Preferences are looked up per entity by PatientEmergencyContactModelBase.EntityName,
            // and CanAdd decides whether the button is enabled.
            var prefs = (await PrefRepo.ForEntity(PatientEmergencyContactModelBase.EntityName)).Result;
            canAdd = prefs.CanAdd;
        });
    }

    /// <summary>
    /// Blazor runs this before OnInitializedAsync, so the panel and patient id are registered
    /// before the preference lookup awaits.
    /// </summary>
    protected override void OnInitialized()
    {
        PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Contacts);
        PatientWorkPlaceStateSvc.SetPatientId( PatientId );
    }

    protected override void OnParametersSet()
    {
        base.OnParametersSet();
        // Reapplied on every parameter set so a reused instance picks up a new patient id.
        PatientWorkPlaceStateSvc.SetPatientId( PatientId );
    }

    // Inject properties
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    #endregion

}
