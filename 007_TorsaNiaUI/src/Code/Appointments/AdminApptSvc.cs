/*
 * Handles administrative appointments on the scheduling workplace. A drag-drop reloads the
 * appointment, moves it while keeping its length and saves it through AppointmentSvc. AddNew
 * builds a new model with a ten-minute default length. DoEdit loads an existing appointment. Both
 * open the AdminApptSlip dialog through ShowDialog, which refreshes scheduling data whenever the
 * dialog returns a result.
 */
using Syncfusion.Blazor.Schedule;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Scheduling;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Appointment;

namespace TorsaNia.UI.Code.Appointments;

public class AdminApptSvc(
    IAdminApptRepo par,
    IDialogSvc dlgSvc,
    ISchedulingWPSvc schedulingWpSvc,
    IMessageSvc msgSvc,
    AppointmentSvc apptSvc)
{
    private readonly IAdminApptRepo adminApptRepo = par;

    public async Task OnApptDrop(DragEventArgs<Data.Scheduling.AppointmentSchedulingModel> args)
    {
        // The appointment is reloaded from the repository rather than taken from the dragged data;
        // if it no longer exists, the drop is cancelled so the scheduler puts the item back.
        var a = (await adminApptRepo.Get(args.Data.AppointmentId.Value)).Result;

        if (a == null)
        {
            args.Cancel = true;
            return;
        }

        // With a missing date or an unchanged start there is nothing to move, so the method
        // returns without saving and without cancelling the drop.
        if (a.StartDate == null || a.EndDate == null || a.StartDate == args.StartTime)
            return;

        // Length is taken from the full start and end dates, so days and midnight crossings are kept.
        // Example: 09:00–09:30 dropped at 14:00 becomes 14:00–14:30.
        var diff = a.EndDate.Value - a.StartDate.Value;
        a.StartDate = args.StartTime.ToUtcKind();
        a.EndDate = a.StartDate.Value.AddMinutes(diff.TotalMinutes);
        var appt = await apptSvc.DoSave(a, Data.AppointmentChangeSource.SchedulingWorkplace, 1);
        // A null result from DoSave cancels the drop, so the scheduler does not keep showing a
        // position that was never saved.
        if (appt == null) args.Cancel = true;
    }

    public async Task AddNew(DateTime start, Data.User.UserResourceDivAccessViewModel divAccessView, bool isSlotTypeScheduable)
    {
        if (!isSlotTypeScheduable) {
            msgSvc.ShowWarning("Cannot schedule into a non-schedulable slot.", "Warning");
            return;
        }
            
        var newAppt = new AdminApptModel();
        newAppt.StartDate = start.ToUtcKind();
        // New appointments default to ten minutes, so a click at 09:00 gives 09:00–09:10.
        newAppt.EndDate = start.AddMinutes(10).ToUtcKind();
        newAppt.DivisionAccessIds.Add(divAccessView.DivisionAccessId);
        await ShowDialog(newAppt);
    }

    public async Task AddNew(DateTime startDate, List<int> divAccessIds, bool isSlotTypeScheduable)
    {
        if (!isSlotTypeScheduable) {
            msgSvc.ShowWarning("Cannot schedule into a non-schedulable slot.", "Warning");
            return;
        }
            
        var newAppt = new AdminApptModel();
        newAppt.StartDate = startDate.ToUtcKind();
        newAppt.EndDate = startDate.AddMinutes(10).ToUtcKind();
        // The caller's list instance becomes the model's list, so changes made to it in the dialog
        // are visible to the caller.
        newAppt.DivisionAccessIds = divAccessIds;
        await ShowDialog(newAppt);
    }

    public async Task<AdminApptModel> DoEdit(int apptId)
    {
        var adminAppt = (await adminApptRepo.Get(apptId)).Result;
        // An unknown id returns null without opening a dialog.
        return adminAppt == null ? null : await ShowDialog(adminAppt);
    }

    private async Task<AdminApptModel> ShowDialog(AdminApptModel newAppt)
    {
        // The key comes from nameof, so it stays matched to the slip's parameter name.
        var p = new Dictionary<string, object>
        {
            { nameof(AdminApptSlip.ApptModel), newAppt }
        };

        var title = "Administrative Appointment";
        // Existing appointments get their unique number in the title, for example "Administrative
        // Appointment - ID 1234".
        if (newAppt is { IsNew: false })
            title = $"{title} - ID {newAppt.UniqueNumber}";

        var res = await dlgSvc.ShowDlg<AdminApptSlip, AdminApptModel>(title, p, ModalDlgSizes.Medium);
        // A null result means the dialog closed without one, so the refresh is skipped.
        if (res != null)
            await schedulingWpSvc.RefreshData();
        return res;
    }
}
