/*
 * Renders a right-click menu for a group appointment on the schedule, offering to add patient,
 * administrative, group or couples appointments, open, cancel or undo a cancel, undo a bump,
 * delete, and change or remove recurrence. Preferences loaded once in OnInitializedAsync decide
 * which items are enabled. Both public Open overloads work out a screen position and pass it to
 * the private Open. That method stores the clicked appointment and its context in fields, which
 * the item click handlers read later, and then shows the menu. Open therefore needs initialization
 * to have loaded prefs and a render to have captured contextMenu first.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.ClientList;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.JsInterop;
using TorsaNia.UI.Code.Messages;

namespace TorsaNia.UI.Pages.Appointment;

public class GroupApptContextMenu : ApptContextMenuBase
{
    [Inject]
    private IJSUtil JsUtil { get; set; }
    [Inject]
    private AddToClientListSvc AddToClientListSvc { get; set; }
    [Inject]
    private ICachedLookupRepo LookupRepo { get; set; }
    [Inject]
    private IPatientApptRepo PatientApptRepo { get; set; }
    [Inject]
    private IPatientRepo PatientRepo { get; set; }
    [Inject]
    private IEncounterRepo EncRepo { get; set; }
    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }
    [Inject]
    private IMessageSvc MsgSvc { get; set; }
    [Inject]
    private IAppointmentRepo ApptRepo { get; set; }
    /// <summary>
    /// Holds the appointment from the most recent Open call. The click lambdas read it when an item
    /// is clicked, not when the menu is rendered, so every action targets whichever appointment was
    /// opened last.
    /// </summary>
    private AppointmentSchedulingModel apptModel;
    private bool isCounseling;

    /// <summary>
    /// The render tree is built by hand, so each sequence number is a fixed literal per call site.
    /// Blazor's diff matches items by these numbers, so a new item needs unused numbers rather than
    /// numbers computed at runtime.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxContextMenu>(0);
        builder.AddAttribute(1, "Items", (RenderFragment)(items =>
        {
            items.OpenComponent<DxContextMenuItem>(2);
            items.AddComponentParameter(3, "Text", "New Patient Appointment");
            items.AddComponentParameter(4, "IconCssClass", "oi oi-plus");
            items.AddComponentParameter(5, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdd));
            // isScheduable and the provider and division come from the Open call, so a new
            // appointment is placed in the same slot context as the clicked one.
            items.AddComponentParameter(6, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddNewPatAppt(apptModel.StartDate.Value, apptModel.PrimaryProviderId, apptModel.DivisionId, isScheduable)));
            items.CloseComponent();
            items.AddMarkupContent(7, "\r\n        ");

            items.OpenComponent<DxContextMenuItem>(8);
            items.AddComponentParameter(9, "Text", "New Administrative Appointment");
            items.AddComponentParameter(10, "IconCssClass", "oi oi-plus");
            items.AddComponentParameter(11, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdministrativeAdd));
            // When AllowAddAdminAppt is false, this item is hidden rather than greyed out, unlike
            // the other items, which only toggle Enabled.
            items.AddComponentParameter(12, "Visible", AllowAddAdminAppt);
            items.AddComponentParameter(13, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddNewAdminAppt(apptModel.StartDate.Value)));
            items.CloseComponent();
            items.AddMarkupContent(14, "\r\n        ");

            items.OpenComponent<DxContextMenuItem>(15);
            items.AddComponentParameter(16, "Text", "New Group Appointment");
            items.AddComponentParameter(17, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdd));
            items.AddComponentParameter(18, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddNewGroupAppt(apptModel.StartDate.Value, apptModel.PrimaryProviderId, apptModel.DivisionId, isScheduable, false)));
            items.AddComponentParameter(19, "IconCssClass", "oi oi-plus");
            items.CloseComponent();
            items.AddMarkupContent(20, "\r\n        ");

            items.OpenComponent<DxContextMenuItem>(21);
            items.AddComponentParameter(22, "Text", "New Couples Appointment");
            items.AddComponentParameter(23, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdd));
            // Uses the same handler as the group item above; the final true argument is the only
            // thing that makes it a couples appointment instead of a group one (false).
            items.AddComponentParameter(24, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddNewGroupAppt(apptModel.StartDate.Value, apptModel.PrimaryProviderId, apptModel.DivisionId, isScheduable, true)));
            items.AddComponentParameter(25, "IconCssClass", "oi oi-plus");
            items.CloseComponent();
            items.AddMarkupContent(26, "\r\n\r\n        ");

            items.OpenComponent<DxContextMenuItem>(27);
            items.AddComponentParameter(28, "Text", "Open");
            items.AddComponentParameter(29, "IconCssClass", "oi oi-pencil ");
            items.AddComponentParameter(30, "BeginGroup", true);
            // Has no Enabled parameter, so opening is offered whatever the preferences. It reads
            // AppointmentId.Value, which Open has already required to be present.
            items.AddComponentParameter(31, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => GroupApptSvc.DoEdit(apptModel.AppointmentId.Value)));
            items.CloseComponent();
            items.AddMarkupContent(32, "\r\n\r\n        ");

            items.OpenComponent<DxContextMenuItem>(33);
            // The label is chosen at render time: a Cancelled status shows "Undo Cancel", and any
            // other status, or no model yet, shows "Cancel Appointment". The null-conditional
            // covers renders that happen before the first Open.
            items.AddComponentParameter(34, "Text", apptModel?.ApptStatus == AppointmentStatus.Cancelled ? "Undo Cancel" : "Cancel Appointment");
            items.AddComponentParameter(35, "Enabled", prefs.GetBoolPref(PrefName.AppointmentEdit));
            items.AddComponentParameter(36, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ToggleCancel));
            items.CloseComponent();
            items.AddMarkupContent(37, "\r\n\r\n        ");

            items.OpenComponent<DxContextMenuItem>(38);
            items.AddComponentParameter(39, "Text", "Undo Bumped Appointment");
            items.AddComponentParameter(40, "Enabled", CanUndoBump);
            items.AddComponentParameter(41, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, UndoBump));
            items.CloseComponent();
            items.AddMarkupContent(42, "\r\n\r\n        ");

            items.OpenComponent<DxContextMenuItem>(43);
            items.AddComponentParameter(44, "Text", "Delete");
            items.AddComponentParameter(45, "IconCssClass", "oi oi-trash");
            items.AddComponentParameter(46, "Enabled", prefs.GetBoolPref(PrefName.AppointmentDelete));
            items.AddComponentParameter(47, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, DoDelete));
            items.CloseComponent();
            items.AddMarkupContent(48, "\r\n\r\n        ");

            items.OpenComponent<DxContextMenuItem>(49);
            items.AddComponentParameter(50, "Text", "Change Recurrence");
            items.AddComponentParameter(51, "Enabled", prefs.GetBoolPref(PrefName.AppointmentEdit));
            items.AddComponentParameter(52, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ChangeRecurrence));
            items.CloseComponent();
            items.AddMarkupContent(53, "\r\n\r\n        ");

            items.OpenComponent<DxContextMenuItem>(54);
            items.AddComponentParameter(55, "Text", "Remove Recurrence");
            // Uses the flag computed in Open instead of a preference read here, because checking
            // whether a series can be cleared needs an async service call that cannot run during
            // rendering.
            items.AddComponentParameter(56, "Enabled", canRemoveRecurrence);
            items.AddComponentParameter(57, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, RemoveRecurrence));
            items.CloseComponent();
        }));
        // Captures the DevExpress menu instance so that Open can call ShowAsync on it; it stays
        // null until the first render.
        builder.AddComponentReferenceCapture(58, menu => contextMenu = (DxContextMenu)menu);
        builder.CloseComponent();
    }

    /// <summary>
    /// True only for a Bumped appointment when the user also has the edit preference.
    /// </summary>
    private bool CanUndoBump => apptModel?.ApptStatus == AppointmentStatus.Bumped && prefs.GetBoolPref(PrefName.AppointmentEdit);

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Fetches all four preferences that gate menu items in a single GetMany call, running
            // inside ProcessingSvc.ShowAndInvoke. The cached repo is cast to IPrefRepo to reach
            // GetMany, and that cast throws if the injected instance does not implement it.
            prefs = (await ((IPrefRepo)PrefRepo).GetMany(PrefName.AppointmentAdd, PrefName.AppointmentAdministrativeAdd, PrefName.AppointmentEdit, PrefName.AppointmentDelete)).Result;
        });
    }

    public async Task Open(MouseEventArgs args, AppointmentSchedulingModel appt, int? appointmentTypeId, bool scheduable, UserResourceDivAccessViewModel divAccess = null, List<int> providers = null)
    {
        // Places the menu at the mouse pointer's viewport coordinates.
        await Open(args.ClientX, args.ClientY, appt, appointmentTypeId, scheduable, divAccess, providers);
    }

    public async Task Open(string buttonId, AppointmentSchedulingModel appt, int? appointmentTypeId, bool scheduable, UserResourceDivAccessViewModel divAccess = null, List<int> providers = null)
    {
        var buttonRect = await JsUtil.GetBoundingRect(buttonId);
        // Anchors the menu just under the button's left edge. For example, a rect with Left 100
        // and Bottom 40 opens the menu at (98, 42).
        await Open(buttonRect.Left - 2, buttonRect.Bottom + 2, appt, appointmentTypeId, scheduable, divAccess, providers);
    }

    private async Task Open(double x, double y, AppointmentSchedulingModel appt, int? appointmentTypeId, bool scheduable, UserResourceDivAccessViewModel divAccess = null, List<int> providers = null)
    {
        apptModel = appt;
        // Value throws if the appointment has no id, so Open requires an already saved
        // appointment.
        apptId = apptModel.AppointmentId.Value;
        apptTypeId = appointmentTypeId;
        userResource = divAccess;
        selectedProviders = providers;
        // A null DivisionId short-circuits and skips the lookup. A missing division model, or one
        // without the Counseling flag, yields false.
        isCounseling = apptModel.DivisionId != null && (await LookupRepo.FullModel<DivisionModel>(apptModel.DivisionId.Value)).Result?.Counseling == true;
        isScheduable = scheduable;

        // The && short-circuits, so CanClearRecurrence is called only when the user holds the edit
        // preference.
        canRemoveRecurrence = prefs.GetBoolPref(PrefName.AppointmentEdit) && await AppointmentSvc.CanClearRecurrence(apptModel.IsPartOfASeries, apptModel.AppointmentId.Value);

        // Runs last, after all the fields that the items depend on have been assigned.
        await contextMenu.ShowAsync(x, y);
    }

    private async Task ToggleCancel()
    {
        // The property pattern skips the whole action when no appointment has been opened or its
        // id is null.
        if (apptModel is { AppointmentId: not null })
        {
            if (apptModel.ApptStatus == AppointmentStatus.Cancelled)
            {
                // A cancelled appointment is restored through UndoCancel; any other status is
                // cancelled through CancelNonAdmin.
                await AppointmentSvc.UndoCancel(apptModel.AppointmentId.Value, true);
            }
            else
            {
                await AppointmentSvc.CancelNonAdmin(apptModel.AppointmentId.Value);
            }

            // Raised after either branch so the owning view can reload and show the new status.
            await TriggerRefresh.InvokeAsync();
        }
    }

    private bool EnableRemoveRecurrence => apptModel?.IsPartOfASeries == true && prefs.GetBoolPref(PrefName.AppointmentEdit);
}
