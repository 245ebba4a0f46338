using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Appointment;

/// <summary>
/// Context-menu actions on appointments. Each action ends by notifying the parent, through its own
/// callback when one is bound, or otherwise through TriggerRefresh.
/// </summary>
public class ApptContextMenuBase : PhsComponentBase
{
    #region Parameters

    /// <summary>
    /// Let page know where it's being used
    /// </summary>
    [Parameter]
    public ApptContextMenuSource Source { get; set; }

    /// <summary>
    /// Method to call to refresh display after changes happen
    /// </summary>
    [Parameter]
    public EventCallback TriggerRefresh { get; set; }

    /// <summary>
    /// Callback to notify parent when an appointment is added
    /// </summary>
    [Parameter] public EventCallback<int> OnAdd { get; set; }
    /// <summary>
    /// Callback to notify parent when an appointment is deleted (otherwise a refresh is triggered)
    /// </summary>
    [Parameter]
    public EventCallback<int> OnDelete { get; set; }

    [Parameter]
    public bool AllowAddAdminAppt { get; set; } = true;
    #endregion

    #region Injected Members
    [Inject]
    public NavigationManager NavMgr { get; set; }
    [Inject]
    public AppointmentSvc AppointmentSvc { get; set; }
    [Inject]
    public PatApptSvc PatApptSvc { get; set; }
    [Inject]
    public AdminApptSvc AdminApptSvc { get; set; }
    [Inject]
    public GroupApptSvc GroupApptSvc { get; set; }
    #endregion

    #region Protected Properties

    protected UserResourceDivAccessViewModel userResource;
    protected bool isScheduable;
    protected List<int> selectedProviders;
    protected DxContextMenu contextMenu;
    protected PrefDictionary prefs;
    protected int? apptId;
    protected int? apptTypeId;
    protected bool canRemoveRecurrence;
    #endregion

    #region Protected Methods

    /// <summary>
    /// Creates a new, empty PatientApptModel for the specified patient
    /// </summary>
    /// <remarks>
    /// Invokes the 'Add' callback if non-null (from /patient/schedule page), or refreshes the page otherwise
    /// </remarks>
    /// <param name="patientId"></param>
    /// <returns></returns>
    protected async Task AddNewPatAppt(int patientId)
    {
        // If the service returns null, this overload still refreshes, unlike the start-time
        // overload.
        var newAppt = await PatApptSvc.AddNewFromPatientWorkplace(patientId);

        // Invoke 'Add' event if it's non-null
        if (OnAdd.HasDelegate && newAppt != null)
        {
            await OnAdd.InvokeAsync(newAppt.AppointmentId.Value);
        }
        else // (Need to refresh)
        {
            await TriggerRefresh.InvokeAsync();
        }
    }

    /// <summary>
    /// Creates a new, empty PatientApptModel with the specified start time
    /// </summary>
    /// <remarks>
    /// Invokes the 'Add' callback if non-null (from /patient/schedule page), or refreshes the page otherwise
    /// </remarks>
    /// <param name="start"></param>
    /// <returns></returns>
    protected async Task AddNewPatAppt(DateTime start, int? primaryProviderId, int? divisionId, bool isSlotTypeScheduable)
    {
        // From panel or list view, use current time instead (discard clicked-on time) to avoid being sent to the past:
        if (this.Source != ApptContextMenuSource.SchedulingWorkplace)
            start = Code.Scheduling.SchedulingHelper.RoundUp(DateTime.Now);

        PatientApptModel newAppt;
        // With a userResource the appointment is built from it and apptTypeId; otherwise it is
        // built from existing data.
        if (userResource != null)
        {
            newAppt = await PatApptSvc.AddNew(start, userResource, apptTypeId, isSlotTypeScheduable);
        }
        else
        {
            // The clicked provider is passed only from the Schedule source; other sources have
            // already replaced the clicked time.
            newAppt = await PatApptSvc.AddNewFromExisting(start, (this.Source == ApptContextMenuSource.SchedulingWorkplace) ? primaryProviderId : null, divisionId, isSlotTypeScheduable);
        }

        // A null result leads to neither a callback nor a refresh.
        if (newAppt == null)
        {
            // Something failed in the service (which already displays a message)
            return;
        }

        // Invoke 'Add' event if it's non-null
        if (OnAdd.HasDelegate)
        {
            await OnAdd.InvokeAsync(newAppt.AppointmentId.Value);
        }
        else // (Need to refresh)
        {
            await TriggerRefresh.InvokeAsync();
        }
    }

    /// <summary>
    /// Adds a new admin-type appointment starting at the specified time
    /// </summary>
    /// <remarks>
    /// The new appointment is added to the database, but we just refresh the
    /// schedule instead of returning it to the caller.
    /// </remarks>
    /// <param name="start"></param>
    /// <returns></returns>
    protected async Task AddNewAdminAppt(DateTime start)
    {
        // Selected providers take precedence over userResource; a null list and an empty list both
        // fall back to userResource.
        if (selectedProviders?.Any() == true)
        {
            await AdminApptSvc.AddNew(start, selectedProviders, isScheduable);
        }
        else
        {
            await AdminApptSvc.AddNew(start, userResource, isScheduable);
        }
        // Admin appointments are never reported through OnAdd; the schedule is always refreshed.
        await TriggerRefresh.InvokeAsync();
    }

    /// <summary>
    /// Adds a new group-type appointment starting at the specified time
    /// </summary>
    /// <param name="start"></param>
    /// <returns></returns>
    protected async Task AddNewGroupAppt(DateTime start, int? primaryProviderId, int? divisionId, bool isSlotTypeScheduable, bool isCouples)
    {
        // From panel or list view, use current time instead (discard clicked-on time) to avoid being sent to the past:
        if (this.Source != ApptContextMenuSource.SchedulingWorkplace)
            start = Code.Scheduling.SchedulingHelper.RoundUp(DateTime.Now);

        // Same branching as for patient appointments; nothing is returned here, so a refresh
        // always follows.
        if (userResource != null)
        {
            await GroupApptSvc.AddNew(start, userResource, apptTypeId, isSlotTypeScheduable, isCouples);
        }
        else
        {
            await GroupApptSvc.AddNewFromExisting(start, (this.Source == ApptContextMenuSource.SchedulingWorkplace) ? primaryProviderId : null,
                divisionId, isSlotTypeScheduable, isCouples);
        }

        await TriggerRefresh.InvokeAsync();
    }

    /// <summary>
    /// Deletes the current apppointment
    /// </summary>
    /// <returns></returns>
    protected async Task DoDelete()
    {
        if (apptId == null)
        {
            // Shouldn't get here, but safety valve in case caller failed to check
            return;
        }
        // A failed delete leaves the display untouched.
        var success = await AppointmentSvc.Delete(apptId.Value);
        if (!success)
        {
            return;
        }
        // When OnDelete is bound it replaces the refresh, so the parent must update its own
        // display.
        if (OnDelete.HasDelegate)
        {
            await OnDelete.InvokeAsync(apptId.Value);
        }
        else
        {
            await TriggerRefresh.InvokeAsync();
        }
    }

    protected async Task ChangeRecurrence()
    {
        if (apptId == null)
        {
            // Shouldn't get here, but safety valve in case caller failed to check
            return;
        }
        // A refresh follows only when the service reports a change.
        var changed = await AppointmentSvc.ChangeRecurrence(apptId.Value);
        if(!changed)
        {
            return;
        }

        await TriggerRefresh.InvokeAsync();
    }

    protected async Task RemoveRecurrence()
    {
        if (apptId == null)
        {
            // Shouldn't get here, but safety valve in case caller failed to check
            return;
        }

        // A refresh follows only when the service reports a change.
        var changed = await AppointmentSvc.RemoveRecurrence(apptId.Value);
        if (!changed)
        {
            return;
        }

        await TriggerRefresh.InvokeAsync();
    }

    /// <summary>
    /// Undoes a previous bump action
    /// </summary>
    /// <returns></returns>
    protected async Task UndoBump()
    {
        if (apptId == null)
        {
            // Shouldn't get here, but safety valve in case caller failed to check
            return;
        }
        // Unlike the recurrence actions, the refresh after an undo is unconditional.
        await AppointmentSvc.UndoBump(apptId.Value);
        await TriggerRefresh.InvokeAsync();
    }
    #endregion

    protected void GoToSchedule()
    {
        NavMgr.NavigateTo(UrlMgr.SchedulingWP.Schedule);
    }
}
