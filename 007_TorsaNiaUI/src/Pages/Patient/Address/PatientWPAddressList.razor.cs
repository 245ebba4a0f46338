/*
 * A routed page for one patient's addresses, shown inside the PatientWorkPlace layout, with a
 * title, an Add Address button and an AddressList. The grid page index and the selected address
 * are stored in PatientWorkPlaceStateSvc.AddressListState and not in fields; they are passed down
 * to the list, and its change callbacks write them back. The button calls the list's AddAddress
 * through a captured component reference. Start-up loads the address preferences and records the
 * current panel and patient in the state service.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Address;

/// <summary>
/// The route accepts only an integer patient id, which binds to PatientId.
/// </summary>
[Layout(typeof(PatientWorkPlace)), Route("/patient/{PatientId:int}/addresses")]
public class PatientWPAddressList : PatientWorkPlaceComponentBase
{
    [Parameter] public int PatientId { get; set; }

    /// <summary>
    /// The reference capture assigns this when AddressList renders, and the button reads it only
    /// when clicked.
    /// </summary>
    private AddressList listRef;

    public int ActivePageIndex
    {
        get => PatientWorkPlaceStateSvc.AddressListState.GridPage;
        set => PatientWorkPlaceStateSvc.AddressListState.GridPage = value;
    }

    private PatientAddressModel? SelectedAddress
    {
        get => PatientWorkPlaceStateSvc.AddressListState.SelectedItem;
        set => PatientWorkPlaceStateSvc.AddressListState.SelectedItem = value;
    }

    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    /// <summary>
    /// Starts empty and is replaced by the fetched preferences in OnInitializedAsync.
    /// </summary>
    private EntityPrefDictionary AddressPrefs { get; set; } = [];

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Addresses");
        builder.CloseComponent();
        builder.AddMarkupContent(2, "\r\n\r\n");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "patient-wp-list-layout");

        builder.OpenComponent<CommandContainer>(5);
        builder.AddComponentParameter(6, "CssClass", "mb-2 mt-1");
        builder.AddAttribute(7, "ChildContent", (RenderFragment)((builder2) =>
        {
            builder2.OpenComponent<DxButton>(8);
            builder2.AddComponentParameter(9, "Text", "Add Address");
            builder2.AddComponentParameter(10, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => listRef.AddAddress()));
            // CanAdd is read again on every render, so the button's state follows the preferences
            // once they have loaded.
            builder2.AddComponentParameter(11, "Enabled", AddressPrefs.CanAdd);
            builder2.CloseComponent();
        }));
        builder.CloseComponent();
        builder.AddMarkupContent(12, "\r\n\r\n    ");

        builder.OpenComponent<AddressList>(13);
        builder.AddComponentParameter(14, "PatientId", PatientId);
        builder.AddComponentParameter(15, "GridPageIndex", ActivePageIndex);
        // Both callbacks write straight into the shared state service, so the page index and
        // selection come from there the next time this page renders.
        builder.AddComponentParameter(16, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, (int value) => { ActivePageIndex = value; }));
        builder.AddComponentParameter(17, "SelectedItem", SelectedAddress);
        builder.AddComponentParameter(18, "SelectedItemChanged", EventCallback.Factory.Create<PatientAddressModel>(this, (PatientAddressModel value) => { SelectedAddress = value; }));
        builder.AddComponentReferenceCapture(19, __value => { listRef = (AddressList)__value; });
        builder.CloseComponent();

        builder.CloseElement();
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // This page fetches the address preferences itself, apart from AddressList's own
            // fetch, because it needs CanAdd for its button.
            var prefs = await PrefRepo.ForEntity(PatientAddressModelBase.EntityName);
            AddressPrefs = prefs.Result;
            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Addresses);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);
        });
    }
}
