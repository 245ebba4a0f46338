/*
 * Builds the right-click menu for one patient appointment and runs the action picked from it.
 * Permission prefs load once in OnInitializedAsync and must be in place before any Open call,
 * since both Open and rendering read prefs. Each public Open overload works out screen coordinates
 * and passes them to the private Open. That Open loads the appointment, fills the shared fields
 * apptModel, isCounseling and canRemoveRecurrence, and then shows the captured DxContextMenu.
 * BuildRenderTree reads those fields plus Source to decide which items appear and which are
 * enabled. Most click handlers call an appointment service or repo and then invoke TriggerRefresh
 * so the host view reloads.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.Audit;
using TorsaNia.UI.Code.ClientList;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.JsInterop;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using Microsoft.AspNetCore.Components.Web;
using Prefs = TorsaNia.UI.Code.Data.Prefs;

namespace TorsaNia.UI.Pages.Appointment;
public class PatientApptContextMenu : ApptContextMenuBase
{

    #region Injections

    [Inject] private IAuditSvc AuditSvc { get; set; }

    [Inject] private IJSUtil JsUtil { get; set; }

    [Inject] private AddToClientListSvc AddToClientListSvc { get; set; }

    [Inject] private ICachedLookupRepo LookupRepo { get; set; }

    [Inject] private IPatientApptRepo PatientApptRepo { get; set; }

    [Inject] private IPatientRepo PatientRepo { get; set; }

    [Inject] private IEncounterRepo EncRepo { get; set; }

    [Inject] private ICachedPrefRepo PrefRepo { get; set; }

    [Inject] private IMessageSvc MsgSvc { get; set; }

    [Inject] private IAppointmentRepo ApptRepo { get; set; }

    #endregion

    #region Parameters

    /// <summary>
    /// Sets the Visible attribute of both the group item and the couples item; defaults to true.
    /// </summary>
    [Parameter] public bool AllowAddGroupAppt { get; set; } = true;

    /// <summary>
    /// Read only by NewPatientAction. For Unscheduled or Bookmark sources with a value here, a new
    /// appointment is made for this patient instead of for the clicked slot.
    /// </summary>
    [Parameter] public int? PatientId { get; set; }

    /// <summary>
    /// Gates only the Audit item.
    /// </summary>
    [Parameter] public bool CurrUserIsAdmin { get; set; }

    #endregion

    /// <summary>
    /// Stays null until the first successful Open and is replaced on each later one. The computed
    /// properties use null-conditionals so a render before Open yields disabled items.
    /// </summary>
    private PatientApptModel apptModel;
    /// <summary>
    /// Set in Open from the division lookup and used only by CanAddToClientList.
    /// </summary>
    private bool isCounseling;
    /// <summary>
    /// Computed once after prefs load, because it depends only on permissions and not on the
    /// appointment.
    /// </summary>
    private bool canGoToPatient;

    /// <summary>
    /// True only for a counseling division when the ClientListAdd pref also holds. A null prefs
    /// object gives false.
    /// </summary>
    private bool CanAddToClientList
    {
        get { return isCounseling && (prefs?.GetBoolPref(Prefs.PrefName.ClientListAdd) ?? false); }
    }

    /// <summary>
    /// Requires the appointment to be checked in plus the EncounterView pref. A null model counts
    /// as not checked in.
    /// </summary>
    private bool CanGoToEncounter
    {
        get { return (apptModel?.CheckedIn ?? false) && (prefs?.GetBoolPref(Prefs.PrefName.EncounterView) ?? false); }
    }

    /// <summary>
    /// Enabled only between check-in and check-out. The CheckedOut == false comparison is false
    /// when CheckedOut is null, so an unknown check-out state disables the item.
    /// </summary>
    private bool CanCheckOut
    {
        get
        {
            return (apptModel?.CheckedIn ?? false) &&
                   (apptModel?.CheckedOut == false && prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit));
        }
    }

    /// <summary>
    /// Offered only when the status is Bumped and the user holds AppointmentEdit.
    /// </summary>
    private bool CanUndoBump
    {
        get { return (apptModel?.ApptStatus == AppointmentStatus.Bumped) && prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit); }
    }

    /// <summary>
    /// Builds the render tree by hand. Each sequence number is a fixed literal, so Blazor's diff
    /// matches the same item across renders even when conditional blocks come and go. New items
    /// need new unique numbers rather than renumbering existing ones.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxContextMenu>(0);
        builder.AddAttribute(1, "Items", (RenderFragment)(menu =>
        {
            // When true, this disables Open, Go to Encounter and Go to Patient whatever the prefs
            // say.
            var restricted = apptModel?.PatientRestrictedAndAccessDenied ?? false;
            // Unscheduled and bookmarked entries are not booked visits, so no-show, check-in,
            // check-out, Go to Patient and Add to Client List are left out for them.
            var isUnscheduledOrBookmark = Source == ApptContextMenuSource.Unscheduled || Source == ApptContextMenuSource.Bookmark;

            menu.OpenComponent<DxContextMenuItem>(2);
            menu.AddAttribute(3, "Text", "New Patient Appointment");
            menu.AddAttribute(4, "IconCssClass", "oi oi-plus");
            menu.AddAttribute(5, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentAdd));
            // NewPatientAction decides at click time whether to book into the clicked slot or for
            // PatientId.
            menu.AddAttribute(6, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, NewPatientAction));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(8);
            menu.AddAttribute(9, "Text", "New Administrative Appointment");
            menu.AddAttribute(10, "IconCssClass", "oi oi-plus");
            menu.AddAttribute(11, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentAdministrativeAdd));
            menu.AddAttribute(12, "Visible", AllowAddAdminAppt);
            // The lambda reads apptModel when clicked, not when rendered, so it uses whichever
            // appointment the last Open loaded.
            menu.AddAttribute(13, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddNewAdminAppt(apptModel.StartDate.Value)));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(15);
            menu.AddAttribute(16, "Text", "New Group Appointment");
            menu.AddAttribute(17, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentAdd));
            menu.AddAttribute(18, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddNewGroupAppt(apptModel.StartDate.Value, apptModel.PrimaryProviderId, apptModel.DivisionId, isScheduable, false)));
            menu.AddAttribute(19, "Visible", AllowAddGroupAppt);
            menu.AddAttribute(20, "IconCssClass", "oi oi-plus");
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(22);
            menu.AddAttribute(23, "Text", "New Couples Appointment");
            menu.AddAttribute(24, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentAdd));
            // Makes the same call as the group item; only the final flag differs, true here for
            // couples.
            menu.AddAttribute(25, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddNewGroupAppt(apptModel.StartDate.Value, apptModel.PrimaryProviderId, apptModel.DivisionId, isScheduable, true)));
            menu.AddAttribute(26, "Visible", AllowAddGroupAppt);
            menu.AddAttribute(27, "IconCssClass", "oi oi-plus");
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(29);
            menu.AddAttribute(30, "Text", "Open");
            menu.AddAttribute(31, "IconCssClass", "oi oi-pencil ");
            menu.AddAttribute(32, "BeginGroup", true);
            menu.AddAttribute(33, "Enabled", !restricted && prefs.GetBoolPref(Prefs.PrefName.PatientAppointmentView));
            menu.AddAttribute(34, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => DoEdit(apptModel)));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(36);
            // The label follows the current status. ToggleCancel checks the status again at click
            // time to pick undo or cancel.
            menu.AddAttribute(37, "Text", apptModel?.ApptStatus == AppointmentStatus.Cancelled ? "Undo Cancel" : "Cancel Appointment");
            menu.AddAttribute(38, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit));
            menu.AddAttribute(39, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ToggleCancel));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(41);
            menu.AddAttribute(42, "Text", "Undo Bumped Appointment");
            menu.AddAttribute(43, "Enabled", CanUndoBump);
            menu.AddAttribute(44, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, UndoBump));
            menu.CloseComponent();

            // Tag and location items appear only in the appointment list. The two Clear items are
            // enabled only when a tag or a location is actually set.
            if (Source == ApptContextMenuSource.AppointmentList)
            {
                menu.OpenComponent<DxContextMenuItem>(45);
                menu.AddAttribute(46, "Text", "Apply Tag");
                menu.AddAttribute(47, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit));
                menu.AddAttribute(48, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ChangeApptTagAndLocation(apptModel)));
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(50);
                menu.AddAttribute(51, "Text", "Clear Tag");
                menu.AddAttribute(52, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit) && apptModel?.AppointmentTagId != null);
                menu.AddAttribute(53, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ClearApptTag(apptModel)));
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(55);
                menu.AddAttribute(56, "Text", "Clear Location");
                menu.AddAttribute(57, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit) && apptModel?.LocationId != null);
                menu.AddAttribute(58, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ClearLocation(apptModel)));
                menu.CloseComponent();
            }

            menu.OpenComponent<DxContextMenuItem>(59);
            menu.AddAttribute(60, "Text", "Delete");
            menu.AddAttribute(61, "IconCssClass", "oi oi-trash");
            menu.AddAttribute(62, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentDelete));
            menu.AddAttribute(63, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, DoDelete));
            menu.CloseComponent();

            menu.OpenComponent<DxContextMenuItem>(65);
            menu.AddAttribute(66, "Text", "Audit");
            menu.AddAttribute(67, "IconCssClass", "hi hi-audit");
            menu.AddAttribute(68, "Enabled", CurrUserIsAdmin);
            menu.AddAttribute(69, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ShowAudit));
            menu.AddAttribute(70, "BeginGroup", true);
            menu.CloseComponent();

            // Recurrence items appear only in the scheduling workplace. Remove Recurrence uses
            // canRemoveRecurrence, which Open computes before showing the menu.
            if (Source == ApptContextMenuSource.SchedulingWorkplace)
            {
                menu.OpenComponent<DxContextMenuItem>(71);
                menu.AddAttribute(72, "Text", "Change Recurrence");
                menu.AddAttribute(73, "IconCssClass", "oi oi-calendar");
                menu.AddAttribute(74, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit));
                menu.AddAttribute(75, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, ChangeRecurrence));
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(76);
                menu.AddAttribute(77, "Text", "Remove Recurrence");
                menu.AddAttribute(78, "Enabled", canRemoveRecurrence);
                menu.AddAttribute(79, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, RemoveRecurrence));
                menu.CloseComponent();
            }

            if (!isUnscheduledOrBookmark)
            {
                menu.OpenComponent<DxContextMenuItem>(80);
                menu.AddAttribute(81, "Text", apptModel?.ApptStatus == AppointmentStatus.NoShow ? "Remove No Show" : "Mark as No Show");
                menu.AddAttribute(82, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit));
                menu.AddAttribute(83, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, MarkAsNoShow));
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(84);
                menu.AddAttribute(85, "Text", (apptModel?.CheckedIn ?? false) ? "Undo Check in" : "Check in");
                menu.AddAttribute(86, "Enabled", prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit));
                // Passes the inverse of the current check-in state, so one item both checks in and
                // undoes a check-in.
                menu.AddAttribute(87, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => ToggleCheckIn(!(apptModel?.CheckedIn ?? false))));
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(88);
                menu.AddAttribute(89, "Text", "Check Out");
                menu.AddAttribute(90, "Enabled", CanCheckOut);
                menu.AddAttribute(91, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, CheckOut));
                menu.CloseComponent();
            }

            menu.OpenComponent<DxContextMenuItem>(92);
            menu.AddAttribute(93, "Text", "Go to Encounter");
            menu.AddAttribute(94, "Enabled", !restricted && CanGoToEncounter);
            menu.AddAttribute(95, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, GoToEncounter));
            menu.AddAttribute(96, "BeginGroup", true);
            menu.CloseComponent();

            if (Source == ApptContextMenuSource.AppointmentList)
            {
                menu.OpenComponent<DxContextMenuItem>(97);
                menu.AddAttribute(98, "Text", "Go to Scheduling");
                menu.AddAttribute(99, "Enabled", prefs.GetBoolPref(Prefs.PrefName.SchedulingWpView));
                // The Action cast picks the parameterless-delegate overload of
                // EventCallback.Factory.Create for the GoToSchedule method group.
                menu.AddAttribute(100, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, (Action)GoToSchedule));
                menu.CloseComponent();
            }

            if (!isUnscheduledOrBookmark)
            {
                menu.OpenComponent<DxContextMenuItem>(101);
                menu.AddAttribute(102, "Text", "Go to Patient");
                menu.AddAttribute(103, "Enabled", !restricted && canGoToPatient);
                // Uses the clicked appointment's patient, not the PatientId parameter.
                menu.AddAttribute(104, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AppointmentSvc.GoToPatient(apptModel.PatientId)));
                menu.CloseComponent();

                menu.OpenComponent<DxContextMenuItem>(106);
                menu.AddAttribute(107, "Text", "Add to Client List");
                menu.AddAttribute(108, "Enabled", CanAddToClientList);
                menu.AddAttribute(109, "BeginGroup", true);
                // Links the clicked appointment's patient to its primary provider in the client
                // list.
                menu.AddAttribute(110, "Click", EventCallback.Factory.Create<ContextMenuItemClickEventArgs>(this, () => AddToClientListSvc.AddPatientToClientList(apptModel.PatientId, apptModel.PrimaryProviderId)));
                menu.CloseComponent();
            }
        }));
        // Stores the rendered DxContextMenu instance in contextMenu. Open relies on a render
        // having set it before it calls ShowAsync.
        builder.AddComponentReferenceCapture(111, value => contextMenu = (DxContextMenu)value);
        builder.CloseComponent();
    }

    /// <summary>
    /// Example: Source Unscheduled with PatientId 42 calls AddNewPatAppt(42). Source
    /// SchedulingWorkplace, or Bookmark with a null PatientId, books into the clicked appointment's
    /// start date, provider and division.
    /// </summary>
    private Task NewPatientAction()
    {
        if (!(Source == ApptContextMenuSource.Unscheduled || Source == ApptContextMenuSource.Bookmark) || !PatientId.HasValue)
        {
            return AddNewPatAppt(apptModel.StartDate.Value, apptModel.PrimaryProviderId, apptModel.DivisionId, isScheduable);
        }
        else
        {
            return AddNewPatAppt(PatientId.Value);
        }
    }

    /// <summary>
    /// The batch lists each pref the menu reads, so a new permission check needs its name added
    /// here.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            prefs = (await PrefRepo.GetMany(
                    Prefs.PrefName.AppointmentAdd,
                    Prefs.PrefName.AppointmentAdministrativeAdd,
                    Prefs.PrefName.AppointmentEdit,
                    Prefs.PrefName.AppointmentDelete,
                    Prefs.PrefName.PatientAppointmentView,
                    Prefs.PrefName.PatientWorkplaceView,
                    Prefs.PrefName.PatientDemoView,
                    Prefs.PrefName.ClientListAdd,
                    Prefs.PrefName.SchedulingWpView,
                    Prefs.PrefName.EncounterView
                )).Result;

            // Both workplace and demographics view rights are needed before navigating to the
            // patient.
            canGoToPatient = prefs.GetBoolPref(Prefs.PrefName.PatientWorkplaceView) && prefs.GetBoolPref(Prefs.PrefName.PatientDemoView);
        });
    }

    /// <summary>
    /// Shared implementation behind the public overloads; x and y are viewport coordinates for the
    /// menu.
    /// </summary>
    private async Task Open
    (
        double x,
        double y,
        int appointmentId,
        int? appointmentTypeId,
        bool scheduable,
        UserResourceDivAccessViewModel divAccess = null,
        List<int> providers = null
    )
    {
        var response = await PatientApptRepo.Get(appointmentId);

        // If the load fails, the menu is not shown and the fields keep the previous appointment's
        // values.
        if (!response.Success)
        {
            return;
        }

        apptModel = response.Result;
        apptId = appointmentId;
        apptTypeId = appointmentTypeId;
        userResource = divAccess;
        selectedProviders = providers;

        // False when the appointment has no division or the lookup result is null. Comparing with
        // == true also treats a null Counseling value as false.
        isCounseling = apptModel.DivisionId.HasValue && (await LookupRepo.FullModel<DivisionModel>(apptModel.DivisionId.Value)).Result?.Counseling == true;
        isScheduable = scheduable;

        // The && stops early, so the service is not called when the user lacks AppointmentEdit.
        canRemoveRecurrence = prefs.GetBoolPref(Prefs.PrefName.AppointmentEdit) && await AppointmentSvc.CanClearRecurrence(apptModel.IsPartOfASeries, apptModel.AppointmentId.Value);
        // Shown last, so the next render sees every field already updated for this appointment.
        await contextMenu.ShowAsync(x, y);
    }

    /// <summary>
    /// Opens at the mouse position using the event's ClientX and ClientY.
    /// </summary>
    public async Task Open
    (
        MouseEventArgs args,
        int appointmentId,
        int? appointmentTypeId,
        bool scheduable,
        UserResourceDivAccessViewModel divAccess = null,
        List<int> providers = null
    )
    {
        await Open(args.ClientX, args.ClientY, appointmentId, appointmentTypeId, scheduable, divAccess, providers);
    }

    public async Task Open
    (
        string buttonId,
        int appointmentId,
        int? appointmentTypeId,
        bool scheduable,
        UserResourceDivAccessViewModel divAccess = null,
        List<int> providers = null
    )
    {
        // Anchors the menu just below and left of the element. For example, Left 100 and Bottom 40
        // place the menu at (98, 42).
        var rect = await JsUtil.GetBoundingRect(buttonId);
        await Open(rect.Left - 2, rect.Bottom + 2, appointmentId, appointmentTypeId, scheduable, divAccess, providers);
    }

    private async Task CheckOut()
    {
        // With no appointment id loaded, nothing is sent and no refresh happens.
        if (apptModel?.AppointmentId is null)
        {
            return;
        }

        await AppointmentSvc.CheckOutAppointment(apptModel.AppointmentId.Value);
        await TriggerRefresh.InvokeAsync();
    }

    private Task ToggleCheckIn(bool checkIn)
    {
        return checkIn ? DoCheckIn() : UndoCheckIn();
    }

    private async Task DoCheckIn()
    {
        if (apptModel?.AppointmentId is null)
        {
            return;
        }

        // A null result means the check-in did not happen; no model change, message or refresh
        // follows.
        var result = await AppointmentSvc.CheckInAppointment(apptModel.AppointmentId.Value, true, true);

        if (result is null)
        {
            return;
        }

        // Copies the returned check-in time into the local model before the host refresh runs.
        apptModel.CheckIn = result.CheckInDateTime;
        MsgSvc.ShowSuccess("Appointment Checked In.", "Success");

        await TriggerRefresh.InvokeAsync();
    }

    private async Task UndoCheckIn()
    {
        if (apptModel?.AppointmentId is null)
        {
            return;
        }

        // Calls the repo directly inside ProcessingSvc.ShowAndInvoke. A failed response skips both
        // the success message and the refresh.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var response = await PatientApptRepo.UndoCheckIn(apptModel.AppointmentId.Value);

            if (!response.Success)
            {
                return;
            }

            MsgSvc.ShowSuccess("Appointment Unchecked In.", "Success");
            await TriggerRefresh.InvokeAsync();
        });
    }

    private async Task GoToEncounter()
    {
        // Both ids are needed: the patient id for the access check and URL, and the appointment id
        // to find the encounter.
        if (apptModel?.PatientId is null || apptModel?.AppointmentId is null)
        {
            return;
        }

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var accessResp = await PatientRepo.CanAccess(apptModel.PatientId!.Value);
            // A null response, result or value counts as no access, so the info message is shown
            // instead.
            var canAccess = accessResp?.Result?.Value == true;
            if (canAccess)
            {
                var response = await EncRepo.GetLatestEncounterId(apptModel.AppointmentId!.Value);

                var encId = response.Result?.Value;

                // When no encounter exists for the appointment, the method returns without
                // navigating or showing a message.
                if (!encId.HasValue)
                {
                    return;
                }

                var navPath = UrlMgr.PatientWP.Encounters.View(apptModel.PatientId!.Value, encId.Value);

                NavMgr.NavigateTo(navPath);
            }
            else
            {
                MsgSvc.ShowInfo("You do not have access to this restricted patient.", "Info");
            }
        });
    }

    private async Task ToggleCancel()
    {
        if (apptModel?.AppointmentId is null)
        {
            return;
        }

        // Cancelled appointments are restored through UndoCancel; any other status goes through
        // CancelNonAdmin.
        if (apptModel.ApptStatus == AppointmentStatus.Cancelled)
        {
            await AppointmentSvc.UndoCancel(apptModel.AppointmentId.Value, true);
        }
        else
        {
            await AppointmentSvc.CancelNonAdmin(apptModel.AppointmentId.Value);
        }

        await TriggerRefresh.InvokeAsync();
    }

    private async Task MarkAsNoShow()
    {
        if (apptModel?.AppointmentId is null)
        {
            return;
        }

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Passes true when the appointment is not yet NoShow and false when it is, which
            // toggles the mark. The refresh below runs whatever the repo returns.
            await PatientApptRepo.ToggleNoShow(apptModel.AppointmentId.Value, noShow: apptModel.ApptStatus != AppointmentStatus.NoShow);
        });

        await TriggerRefresh.InvokeAsync();
    }

    private async Task DoEdit(PatientApptModel appt)
    {
        // Refreshes after the edit call returns so the host shows any saved changes.
        await PatApptSvc.DoEdit(appt.AppointmentId.Value);
        await TriggerRefresh.InvokeAsync();
    }

    private async Task ChangeApptTagAndLocation(PatientApptModel appt)
    {
        // Passes the current tag and location ids along with the appointment id.
        await AppointmentSvc.ChangeApptTagAndLocation(appt.AppointmentId.Value, appt.AppointmentTagId, appt.LocationId);
        await TriggerRefresh.InvokeAsync();
    }

    private async Task ClearApptTag(PatientApptModel appt)
    {
        await AppointmentSvc.ClearApptTag(appt.AppointmentId.Value);
        await TriggerRefresh.InvokeAsync();
    }

    private async Task ClearLocation(PatientApptModel appt)
    {
        await AppointmentSvc.ClearLocation(appt.AppointmentId.Value);
        await TriggerRefresh.InvokeAsync();
    }

    private Task ShowAudit()
    {
        // Opens the audit trail keyed by the "patientappt" entity name and the loaded appointment
        // id.
        return AuditSvc.ShowEntityAudits("patientappt", apptModel.AppointmentId.Value, "Appointment");
    }
}
