/*
 * Shows a DevExpress context menu of actions for one administrative appointment, built by hand in
 * BuildRenderTree rather than in markup. Preference flags loaded once at initialization decide
 * which items are enabled. Both public Open overloads turn a mouse event or a button's position
 * into screen coordinates and pass them to the private Open. That method loads the appointment,
 * stores the caller's context, works out whether recurrence can be removed, then shows the menu.
 * Item clicks read that stored state, so Open must run before any action is chosen.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.JsInterop;

namespace TorsaNia.UI.Pages.Appointment;

public class AdminApptContextMenu : ApptContextMenuBase
{
    /// <summary>
    /// Stays null until Open loads it, and is replaced on each Open; the item handlers below all
    /// act on whichever appointment was loaded last.
    /// </summary>
    private AdminApptModel apptModel;

    [Inject]
    private IJSUtil JsUtil { get; set; }

    [Inject]
    private IAdminApptRepo AdminApptRepo { get; set; }

    [Inject]
    private IScheduleRepo ScheduleRepo { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Inject]
    private IDialogSvc DlgSvc { get; set; }
    
    /// <summary>
    /// Only the patient item's Visible state reads this flag, so callers can hide that item without
    /// affecting the other "New" items.
    /// </summary>
    [Parameter]
    public bool AllowAddPatientAppt { get; set; } = true;

    /// <summary>
    /// True only after a model is loaded, its status is Bumped and the edit preference is granted;
    /// a bumped appointment without edit rights keeps the item disabled.
    /// </summary>
    private bool CanUndoBump => apptModel is not null
        && apptModel.ApptStatus == AppointmentStatus.Bumped
        && prefs.GetBoolPref(PrefName.AppointmentEdit);

    /// <summary>
    /// Each item uses fixed sequence numbers so the render diff can match items across renders, and
    /// the items inside the conditional blocks use numbers that no other item uses.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxContextMenu>(0);
        builder.AddAttribute(1, "Items", (RenderFragment)(items =>
        {
            items.OpenComponent<DxContextMenuItem>(2);
            items.AddComponentParameter(3, "Text", "New Patient Appointment");
            items.AddComponentParameter(4, "IconCssClass", "oi oi-plus");
            items.AddComponentParameter(5, "Visible", AllowAddPatientAppt);
            items.AddComponentParameter(6, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdd));
            // Creates the appointment at the loaded appointment's start time, passing the
            // scheduable flag that Open stored.
            items.AddComponentParameter(7, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this,
                () => AddNewPatAppt(apptModel.StartDate.Value, null, null, isScheduable)));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(9);
            items.AddComponentParameter(10, "Text", "New Administrative Appointment");
            items.AddComponentParameter(11, "IconCssClass", "oi oi-plus");
            items.AddComponentParameter(12, "Visible", AllowAddAdminAppt);
            items.AddComponentParameter(13, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdministrativeAdd));
            items.AddComponentParameter(14, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this,
                () => AddNewAdminAppt(apptModel.StartDate.Value)));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(16);
            items.AddComponentParameter(17, "Text", "New Group Appointment");
            items.AddComponentParameter(18, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdd));
            // The final argument false makes this a group appointment, while the couples item
            // below passes true to the same method.
            items.AddComponentParameter(19, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this,
                () => AddNewGroupAppt(apptModel.StartDate.Value, null, null, isScheduable, false)));
            items.AddComponentParameter(20, "IconCssClass", "oi oi-plus");
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(22);
            items.AddComponentParameter(23, "Text", "New Couples Appointment");
            items.AddComponentParameter(24, "Enabled", prefs.GetBoolPref(PrefName.AppointmentAdd));
            items.AddComponentParameter(25, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this,
                () => AddNewGroupAppt(apptModel.StartDate.Value, null, null, isScheduable, true)));
            items.AddComponentParameter(26, "IconCssClass", "oi oi-plus");
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(28);
            items.AddComponentParameter(29, "Text", "Open");
            items.AddComponentParameter(30, "IconCssClass", "oi oi-pencil ");
            items.AddComponentParameter(31, "BeginGroup", true);
            items.AddComponentParameter(32, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this,
                () => AdminApptSvc.DoEdit(apptModel.AppointmentId.Value)));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(34);
            // The label follows the same status test that ToggleCancel branches on, so the text
            // always names the action a click will perform.
            items.AddComponentParameter(35, "Text",
                apptModel?.ApptStatus == AppointmentStatus.Cancelled ? "Undo Cancel" : "Cancel Appointment");
            items.AddComponentParameter(36, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ToggleCancel));
            items.AddComponentParameter(37, "Enabled", prefs.GetBoolPref(PrefName.AppointmentEdit));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(39);
            items.AddComponentParameter(40, "Text", "Undo Bumped Appointment");
            items.AddComponentParameter(41, "Enabled", CanUndoBump);
            items.AddComponentParameter(42, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, UndoBump));
            items.CloseComponent();

            items.OpenComponent<DxContextMenuItem>(44);
            items.AddComponentParameter(45, "Text", "Delete");
            items.AddComponentParameter(46, "IconCssClass", "oi oi-trash");
            items.AddComponentParameter(47, "Enabled", prefs.GetBoolPref(PrefName.AppointmentDelete));
            items.AddComponentParameter(48, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, DoDelete));
            items.CloseComponent();

            // Recurrence items appear only when Source is the enum's default value; the
            // appointment list gets the scheduling link instead.
            if (Source == default(ApptContextMenuSource))
            {
                items.OpenComponent<DxContextMenuItem>(49);
                items.AddComponentParameter(50, "Text", "Change Recurrence");
                items.AddComponentParameter(51, "IconCssClass", "oi oi-calendar");
                items.AddComponentParameter(52, "Enabled", prefs.GetBoolPref(PrefName.AppointmentEdit));
                items.AddComponentParameter(53, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ChangeRecurrence));
                items.CloseComponent();

                items.OpenComponent<DxContextMenuItem>(54);
                items.AddComponentParameter(55, "Text", "Remove Recurrence");
                // Enabled from the value Open computed, not read directly from prefs, because it
                // also depends on whether the appointment belongs to a series.
                items.AddComponentParameter(56, "Enabled", canRemoveRecurrence);
                items.AddComponentParameter(57, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, RemoveRecurrence));
                items.CloseComponent();
            }

            if (Source == ApptContextMenuSource.AppointmentList)
            {
                items.OpenComponent<DxContextMenuItem>(58);
                items.AddComponentParameter(59, "Text", "Go to Scheduling");
                items.AddComponentParameter(60, "Enabled", prefs.GetBoolPref(PrefName.SchedulingWpView));
                items.AddComponentParameter(61, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, new Action(GoToSchedule)));
                items.CloseComponent();
            }
        }));
        // Keeps the rendered DxContextMenu instance so Open can call ShowAsync on it.
        builder.AddComponentReferenceCapture(62, value => contextMenu = (DxContextMenu)value);
        builder.CloseComponent();
    }

    /// <summary>
    /// Only these five preference names are fetched; every GetBoolPref call in this class asks for
    /// one of them, and the load runs under ProcessingSvc.ShowAndInvoke.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            prefs = (await PrefRepo.GetMany(PrefName.AppointmentAdd, PrefName.AppointmentAdministrativeAdd,
            PrefName.AppointmentEdit, PrefName.AppointmentDelete, PrefName.SchedulingWpView)).Result;
        });
    }

    /// <summary>
    /// Places the menu at the click's client coordinates.
    /// </summary>
    public async Task Open(MouseEventArgs args, UserResourceDivAccessViewModel resource, int appointmentId, bool scheduable, 
        List<int> providers)
    {
        await Open(args.ClientX, args.ClientY, resource, appointmentId, scheduable, providers);
    }

    /// <summary>
    /// Anchors the menu just below and slightly left of the button, for example a rect with Left
    /// 100 and Bottom 40 opens it at (98, 42).
    /// </summary>
    public async Task Open(string buttonId, UserResourceDivAccessViewModel resource, int appointmentId, bool scheduable,
        List<int> providers)
    {
        var buttonPos = await JsUtil.GetBoundingRect(buttonId);
        await Open(buttonPos.Left - 2, buttonPos.Bottom + 2, resource, appointmentId, scheduable, providers);
    }

    /// <summary>
    /// The appointment is loaded first, because the recurrence check and the item handlers both
    /// read apptModel, and the menu is shown only after all context fields are set.
    /// </summary>
    private async Task Open(double x, double y, UserResourceDivAccessViewModel resource, 
        int appointmentId, bool scheduable, List<int> providers)
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var model = await AdminApptRepo.Get(appointmentId);
            apptModel = model.Result;
            // Stored along with apptModel for use by members that take the id directly.
            apptId = appointmentId;
        });

        userResource = resource;
        selectedProviders = providers;
        isScheduable = scheduable;

        // Without the edit preference the service is never asked, and Remove Recurrence stays
        // disabled.
        var canRemove = prefs.GetBoolPref(PrefName.AppointmentEdit);
        if (canRemove)
        {
            // The service decides from the series flag and the appointment id; its answer becomes
            // canRemoveRecurrence.
            canRemove = await AppointmentSvc.CanClearRecurrence(apptModel.IsPartOfASeries, apptModel.AppointmentId.Value);
        }

        canRemoveRecurrence = canRemove;

        await contextMenu.ShowAsync(x, y);
    }

    /// <summary>
    /// Cancels the appointment, or undoes the cancellation if it is already cancelled, then asks
    /// the parent to refresh.
    /// </summary>
    private async Task ToggleCancel()
    {
        // Returns quietly when no appointment is loaded or it has no id, so nothing is sent and no
        // refresh happens.
        if (apptModel == null || !apptModel.AppointmentId.HasValue)
        {
            return;
        }

        if (apptModel.ApptStatus == AppointmentStatus.Cancelled)
        {
            await AppointmentSvc.UndoCancel(apptModel.AppointmentId.Value, true);
        }
        else
        {
            // Uses the resource that Open stored for the current appointment.
            await AppointmentSvc.CancelAdmin(apptModel.AppointmentId.Value, userResource);
        }

        // Runs after either branch so the host view shows the new status.
        await TriggerRefresh.InvokeAsync();
    }
}
