/*
 * Runs a context menu for one patient on a group appointment slip. Permission preferences are
 * loaded once at initialization. Open then stores the clicked patient's appointment and group
 * appointment id and shows the menu at the mouse position. Each menu action reads that stored
 * state to remove the patient from the group or its series, check in or undo check-in, cancel or
 * restore, toggle no-show, or open the latest encounter. Most actions end by invoking
 * TriggerRefresh so the parent can reload. Open must run before any action, because every action
 * depends on the state it sets.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Pages.Appointment;

public partial class GroupApptSlipPatientActionsMenu : PhsComponentBase
{
    /// <summary>
    /// Set only by Open and null before the first call. Most actions return early when its
    /// AppointmentId is null, but RemovePatient assumes it is set.
    /// </summary>
    private PatientApptModel? apptModel;
    private DxContextMenu? contextMenu;
    /// <summary>
    /// Filled in OnInitializedAsync. CanCheckOut dereferences it without a null check, so it relies
    /// on initialization having finished.
    /// </summary>
    private PrefDictionary prefs;
    private int? groupApptId;
    /// <summary>
    /// Computed once at startup and true only when both PatientWorkplaceView and PatientDemoView
    /// are granted.
    /// </summary>
    private bool canGoToPatient;

    [Inject]
    private IPatientApptRepo PatientApptRepo { get; set; }

    [Inject]
    private IPatientRepo PatientRepo { get; set; }

    [Inject]
    private IEncounterRepo EncRepo { get; set; }

    [Inject]
    private ICachedPrefRepo PrefRepo { get; set; }

    [Inject]
    private NavigationManager NavMgr { get; set; }

    [Inject]
    private IMessageSvc MsgSvc { get; set; }

    [Inject]
    private AppointmentSvc AppointmentSvc { get; set; }

    [Inject]
    private GroupApptSvc GroupApptSvc { get; set; }

    [Inject]
    private IGroupApptRepo GroupApptRepo { get; set; }

    [Parameter]
    public EventCallback TriggerRefresh { get; set; }

    /// <summary>
    /// True only for a checked-in appointment whose user holds EncounterView. For example, an
    /// appointment that is not checked in yields false whatever the preference says.
    /// </summary>
    private bool CanGoToEncounter
    {
        get
        {
            if (apptModel?.CheckedIn == true)
            {
                return prefs?.GetBoolPref(PrefName.EncounterView) == true;
            }

            return false;
        }
    }

    /// <summary>
    /// Needs all three: checked in, not yet checked out, and AppointmentEdit granted.
    /// </summary>
    private bool CanCheckOut
    {
        get
        {
            if (apptModel?.CheckedIn == true)
            {
                if (apptModel?.CheckedOut == false)
                {
                    return prefs.GetBoolPref(PrefName.AppointmentEdit);
                }
            }

            return false;
        }
    }

    protected override async Task OnInitializedAsync()
    {
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Only the preferences requested here are fetched in this one batch, so later
            // GetBoolPref calls depend on their names being in this list.
            prefs = (await PrefRepo.GetMany(
                PrefName.AppointmentAdd,
                PrefName.AppointmentAdministrativeAdd,
                PrefName.AppointmentEdit,
                PrefName.AppointmentDelete,
                PrefName.PatientAppointmentView,
                PrefName.PatientWorkplaceView,
                PrefName.PatientDemoView,
                PrefName.ClientListAdd,
                PrefName.SchedulingWpView,
                PrefName.EncounterView)).Result;

            canGoToPatient = prefs.GetBoolPref(PrefName.PatientWorkplaceView) && prefs.GetBoolPref(PrefName.PatientDemoView);
        });
    }

    public async Task Open(MouseEventArgs args, PatientApptModel appt, int? groupAppointmentId)
    {
        apptModel = appt;
        groupApptId = groupAppointmentId;
        // contextMenu must already be bound to the markup's menu. ClientX and ClientY place the
        // menu at the click.
        await contextMenu.ShowAsync(args.ClientX, args.ClientY);
    }

    private async Task RemovePatient(bool fromSeries)
    {
        var model = new RemoveFromGroupModel()
        {
            AppointmentId = groupApptId,
            PatientId = apptModel!.PatientId,
            RemoveFromSeries = fromSeries
        };

        // The parent refreshes only when the service reports success. A false result leaves the
        // slip unchanged.
        if (await GroupApptSvc.RemovePatient(model))
        {
            await TriggerRefresh.InvokeAsync();
        }
    }

    private Task ToggleCheckIn(bool checkIn)
    {
        if (checkIn == false)
        {
            return UndoCheckIn();
        }
        else
        {
            return DoCheckIn();
        }
    }

    private async Task DoCheckIn()
    {
        if(apptModel?.AppointmentId == null)
            return;

        // A null result means check-in did not happen, so the method stops without a message or
        // refresh.
        var result = await AppointmentSvc.CheckInAppointment(apptModel.AppointmentId.Value, true, true);
        if(result == null)
            return;
            
        // The local model takes the returned check-in time before the parent refresh.
        apptModel.CheckIn = result.CheckInDateTime;
        MsgSvc.ShowSuccess("Appointment Checked In.", "Success");
        await TriggerRefresh.InvokeAsync();
    }

    private async Task UndoCheckIn()
    {
        if(apptModel?.AppointmentId == null)
            return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            var successResult = await PatientApptRepo.UndoCheckIn(apptModel.AppointmentId.Value);
            // On failure it returns silently inside the processing wrapper, with no message and no
            // refresh.
            if(successResult.Success == false)
                return;
            
            MsgSvc.ShowSuccess("Appointment Unchecked In.", "Success");
            await TriggerRefresh.InvokeAsync();
        });
    }

    private async Task GoToEncounter()
    {
        if(apptModel?.PatientId == null || apptModel?.AppointmentId == null)
            return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // A null anywhere along this chain counts the same as no access and falls through to
            // the info message.
            var canAccess = (await PatientRepo.CanAccess(apptModel.PatientId.Value))?.Result?.Value;
            if(canAccess == true)
            {
                var encounterResult = (await EncRepo.GetLatestEncounterId(apptModel.AppointmentId.Value)).Result;
                var latestEncId = encounterResult?.Value;
                // When no encounter exists for the appointment, nothing happens and no message is
                // shown.
                if(latestEncId == null)
                    return;
            
                var url = UrlMgr.PatientWP.Encounters.View(apptModel.PatientId.Value, encounterId: latestEncId.Value);
                NavMgr.NavigateTo(url);
            }
            else
            {
                MsgSvc.ShowInfo("You do not have access to this restricted patient.", "Info");
            }
        });
    }
    
    private async Task ToggleCancel()
    {
        if(apptModel?.AppointmentId == null)
            return;
        
        // The current status picks the direction. A cancelled appointment is restored, and any
        // other status is cancelled.
        if (apptModel.ApptStatus == AppointmentStatus.Cancelled)
        {
            await AppointmentSvc.UndoCancel(apptModel.AppointmentId.Value, true);
        }
        else
        {
            await AppointmentSvc.CancelNonAdmin(apptModel.AppointmentId.Value);
        }
        
        // The refresh runs whatever either service call returned.
        await TriggerRefresh.InvokeAsync();
    }

    private async Task MarkAsNoShow()
    {
        if(apptModel?.AppointmentId == null)
            return;

        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            // Passes false to clear an existing no-show and true to set one, so repeated clicks
            // alternate the flag.
            if (apptModel.ApptStatus == AppointmentStatus.NoShow)
            {
                await PatientApptRepo.ToggleNoShow(apptModel.AppointmentId.Value, false);
            }
            else
            {
                await PatientApptRepo.ToggleNoShow(apptModel.AppointmentId.Value, true);
            }
        });

        // The refresh happens after the processing wrapper completes, outside it.
        await TriggerRefresh.InvokeAsync();
    }
}
