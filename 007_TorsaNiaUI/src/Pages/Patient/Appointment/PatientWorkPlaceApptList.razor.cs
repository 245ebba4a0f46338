/*
 * Patient workplace page listing a patient's appointments under the route
 * /patient/{PatientId}/appointments. OnInitializedAsync runs inside ProcessingSvc. It reads the
 * AppointmentAdd preference to enable the New Appointment button and registers the Appointments
 * panel and patient id with PatientWorkPlaceStateSvc. It then clears Loading, and until that point
 * only the title and an empty layout div render. The grid page and selected row are read from and
 * written to PatientWorkPlaceStateSvc.ApptListState rather than component fields. The page also
 * implements ILabelDataProvider for the toolbar's label item, supplying the patient id and the
 * selected appointment's id.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Pages.Appointment;
using TorsaNia.UI.Pages.Label;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Patient.Appointment;

[Route("/patient/{PatientId:int}/appointments")]
[Layout(typeof(PatientWorkPlace))]
public class PatientWorkPlaceApptList : PatientWorkPlaceComponentBase, ILabelDataProvider
{
    #region Rendering
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<PhsPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Appointments");
        builder.CloseComponent();

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "patient-wp-list-layout");

        // The toolbar and list are rendered together after initialization, so the New Appointment
        // button can be clicked only once the list reference used by OnApptClick has been
        // captured.
        if (!Loading)
        {
            builder.OpenComponent<DxToolbar>(5);
            builder.AddComponentParameter(6, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
            builder.AddComponentParameter(7, "SizeMode", (SizeMode?)SizeMode.Medium);
            builder.AddAttribute(8, "Items", (RenderFragment)(items =>
            {
                items.OpenComponent<DxToolbarItem>(9);
                items.AddComponentParameter(10, "Text", "New Appointment");
                items.AddComponentParameter(11, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, new Func<Task>(OnApptClick)));
                // This takes its value from the preference read in OnInitializedAsync.
                items.AddComponentParameter(12, "Enabled", canAddAppt);
                items.AddComponentParameter(13, "RenderStyle", ButtonRenderStyle.Primary);
                items.AddComponentParameter(14, "IconCssClass", "oi oi-plus");
                items.CloseComponent();

                items.OpenComponent<LabelToolbarItem>(16);
                // The label item receives this page and queries LabelTypes and GetSourceDataId
                // from it.
                items.AddComponentParameter(17, "DataProvider", (ILabelDataProvider)this);
                items.CloseComponent();
            }));
            builder.CloseComponent();

            builder.OpenComponent<PatientApptList>(18);
            builder.AddComponentParameter(19, "PatientId", (int?)PatientId);
            builder.AddComponentParameter(20, "GridPageIndex", ActivePageIndex);
            // Grid paging and selection are two-way bound through the properties below, so changes
            // land in the shared workplace state.
            builder.AddComponentParameter(21, "GridPageIndexChanged", EventCallback.Factory.Create<int>(this, value => ActivePageIndex = value));
            builder.AddComponentParameter(22, "SelectedItem", SelectedAppt);
            builder.AddComponentParameter(23, "SelectedItemChanged", EventCallback.Factory.Create<AppointmentFinderViewModel>(this, value => SelectedAppt = value));
            builder.AddComponentReferenceCapture(24, reference => apptList = (PatientApptList)reference);
            builder.CloseComponent();
        }

        builder.CloseElement();
    }
    #endregion

    #region Parameters
    [Parameter] public int PatientId { get; set; }
    #endregion

    #region Private Properties
    /// <summary>
    /// This property stores nothing locally and goes straight to ApptListState.GridPage in the
    /// workplace state service.
    /// </summary>
    private int ActivePageIndex
    {
        get => PatientWorkPlaceStateSvc.ApptListState.GridPage;
        set => PatientWorkPlaceStateSvc.ApptListState.GridPage = value;
    }

    private AppointmentFinderViewModel SelectedAppt
    {
        get =>  PatientWorkPlaceStateSvc.ApptListState.SelectedItem;
        set => PatientWorkPlaceStateSvc.ApptListState.SelectedItem = value;
    }

    #endregion

    #region Private fields
    private PatientApptList apptList;
    /// <summary>
    /// Stays false until the AppointmentAdd preference has been read.
    /// </summary>
    private bool canAddAppt = false;
    #endregion

    #region Overrides
    protected async override Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // GetBoolPref reads the AppointmentAdd flag from the preference set returned for that
            // same name.
            var prefs = (await PrefRepo.Get(PrefName.AppointmentAdd)).Result;
            canAddAppt = prefs.GetBoolPref(PrefName.AppointmentAdd);

            PatientWorkPlaceStateSvc.SetPanelId(PatientWorkPlacePanelId.Appointments);
            PatientWorkPlaceStateSvc.SetPatientId(PatientId);

            // Loading is cleared last, after the panel and patient id are registered, so the list
            // renders against the updated workplace state.
            Loading = false;
        });
    }
    #endregion

    async Task OnApptClick()
    {
        // A null result means no appointment was created. Otherwise the list is given the new id
        // through HandleAdd.
        var newAppt = await PatApptSvc.AddNewFromPatientWorkplace(PatientId);
        if (newAppt != null)
        {
            await apptList.HandleAdd(newAppt.AppointmentId.Value);
        }
    }

    #region Services
    [Inject] PatApptSvc PatApptSvc { get; set; }
    [Inject] private ICachedPrefRepo PrefRepo { get; set; }
    #endregion

    #region Loading

    /// <summary>
    /// Starts true so nothing interactive renders before OnInitializedAsync finishes.
    /// </summary>
    private bool Loading { get; set; } = true;

    #endregion

    #region ILabelDataProvider Implementation

    /// <summary>
    /// Offers exactly two label types, patient and appointment.
    /// </summary>
    public List<LabelType> LabelTypes =>
    [
        LabelType.Patient,
            LabelType.Appointment
    ];

    /// <summary>
    /// Example: Patient returns the route's PatientId. Appointment returns the selected row's id,
    /// or null when nothing is selected. Any other type returns null.
    /// </summary>
    public int? GetSourceDataId(LabelType labelType)
    {
        switch (labelType)
        {
            case LabelType.Patient:
                return PatientId;
            case LabelType.Appointment:
                return SelectedAppt?.AppointmentId;
            default:
                return null;
        }
    }

    #endregion
}
