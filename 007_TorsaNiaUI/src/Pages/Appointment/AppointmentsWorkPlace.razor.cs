/*
 * Serves the /appointments page: a title, a toolbar with New Appointment and label items, a search
 * panel and a paged appointment list. Search requests from AppointmentSearch arrive in
 * SearchRequested. It reloads the add-appointment preference and forwards the search arguments,
 * with the stored page number, to the list through a captured component reference. The selected
 * appointment is read from and written to AppointmentListStateSvc rather than kept in a field. As
 * an ILabelDataProvider, the page hands the label toolbar item the patient or appointment id of
 * that selection. Both handlers use `listRef`, which is assigned only once the list has rendered.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Scheduling;
using TorsaNia.UI.Pages.Label;
using TorsaNia.UI.Shared;

namespace TorsaNia.UI.Pages.Appointment;

[Route("/appointments")]
public class AppointmentsWorkPlace : CyvirenComponentBase, ILabelDataProvider
{
    [Inject]
    private AppointmentListStateSvc StateSvc { get; set; }  = default!;
    
    [Inject]
    private PatApptSvc PatApptSvc { get; set; } = default!;
    
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; } = default!;
    
    /// <summary>
    /// Stays null until the first search, so CanAddAppts is false until then.
    /// </summary>
    private PrefDictionary prefs;
    
    /// <summary>
    /// The getter tolerates a missing service or state, but the setter dereferences both.
    /// </summary>
    private AppointmentFinderViewModel? SelectedAppointment
    {
        get => StateSvc?.AppointmentListState?.CurrentAppointment;
        set => StateSvc.AppointmentListState.CurrentAppointment = value;
    }

    /// <summary>
    /// A missing preference dictionary or preference leaves the New Appointment button disabled.
    /// </summary>
    private bool CanAddAppts => prefs?.GetBoolPref(PrefName.AppointmentAdd) ?? false;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CyvirenPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Appointments");
        builder.CloseComponent();

        builder.OpenElement(2, "div");
        builder.AddAttribute(3, "class", "appt-list-container");

        builder.OpenComponent<DxToolbar>(4);
        builder.AddComponentParameter(5, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
        builder.AddComponentParameter(6, "SizeMode", (SizeMode?)SizeMode.Medium);
        // Builds the toolbar items in a nested render fragment whose sequence numbers continue
        // from the outer builder.
        builder.AddAttribute(7, "Items", (RenderFragment)(itemsBuilder =>
        {
            itemsBuilder.OpenComponent<DxToolbarItem>(8);
            itemsBuilder.AddComponentParameter(9, "Text", "New Appointment");
            itemsBuilder.AddComponentParameter(10, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, AddAppt));
            itemsBuilder.AddComponentParameter(11, "Enabled", CanAddAppts);
            itemsBuilder.AddComponentParameter(12, "RenderStyle", ButtonRenderStyle.Primary);
            itemsBuilder.AddComponentParameter(13, "IconCssClass", "oi oi-plus");
            itemsBuilder.CloseComponent();

            itemsBuilder.OpenComponent<LabelToolbarItem>(14);
            itemsBuilder.AddComponentParameter(15, "DataProvider", (ILabelDataProvider)this);
            itemsBuilder.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<AppointmentSearch>(16);
        builder.AddComponentParameter(17, "RequestSearch", EventCallback.Factory.Create<AppointmentFinderSearchModel>(this, SearchRequested));
        builder.CloseComponent();

        builder.OpenComponent<AppointmentList>(18);
        builder.AddComponentParameter(19, "PageSize", 15);
        builder.AddComponentParameter(20, "SelectedItem", SelectedAppointment);
        // When the user picks a row in the list, it is stored back into the shared state.
        builder.AddComponentParameter(21, "SelectedItemChanged", EventCallback.Factory.Create<AppointmentFinderViewModel>(this, value => SelectedAppointment = value));
        // Keeps a reference to the rendered list so the handlers can call Search and AfterAdd on
        // it.
        builder.AddComponentReferenceCapture(22, component => listRef = (AppointmentList)component);
        builder.CloseComponent();

        builder.CloseElement();
    }

    private async Task AddAppt()
    {
        // The new appointment starts at the current time rounded up by SchedulingHelper. A null
        // result returns without touching the list.
        var appt = await PatApptSvc.AddNew(SchedulingHelper.RoundUp(DateTime.Now));
        if (appt == null)
        {
            return;
        }

        // Assumes an added appointment always carries an id; the list then reacts to it.
        await listRef.AfterAdd(appt.AppointmentId!.Value);
    }

    private async Task SearchRequested(AppointmentFinderSearchModel searchModel)
    {
        // Refreshes the add-appointment preference on every search, which in turn sets whether the
        // New Appointment button is enabled.
        prefs = (await PrefRepo.Get(PrefName.AppointmentAdd)).Result!;
        // Falls back to page 1 when the state holds no current page.
        var searchArgs = new AppointmentFinderViewSearchArgsModel(searchModel)
        {
            Page = StateSvc.AppointmentListState.CurrentPage ?? 1
        };
        await listRef.Search(searchArgs);
    }

    private AppointmentList listRef;

    #region ILabelDataProvider members

    /// <summary>
    /// Using ILabelDataProvider
    /// </summary>
    public List<LabelType> LabelTypes => [LabelType.Patient, LabelType.Appointment];

    /// <summary>
    /// Returns the id matching the label type from the current selection, or null when nothing is
    /// selected. Any other label type throws.
    /// </summary>
    public int? GetSourceDataId(LabelType labelType)
    {
        switch (labelType)
        {
            case LabelType.Patient:
                return SelectedAppointment?.PatientId;
            case LabelType.Appointment:
                return SelectedAppointment?.AppointmentId;
            default:
                throw new NotImplementedException($"LabelType {labelType} not implemented in {nameof(AppointmentsWorkPlace)}");
        }
    }

    #endregion ILabelDataProvider members
}
