/*
 * Creates, edits and reschedules patient appointments for a scheduling UI. A drag-and-drop in the
 * Syncfusion scheduler goes to OnApptDrop, which reloads the appointment and changes its start
 * time and lanes. It then sets provider, division, duration and type again, and either saves the
 * appointment directly or opens the edit dialog. New appointments start with a 10-minute length,
 * get a patient from the finder when none is given, and open the PatientApptSlip dialog through
 * ShowDialog, where a non-null result refreshes the scheduling workplace. PropertyChanged routes
 * field edits on a model to helpers that recompute EndDate or Length locally.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.PatientWorkPlace;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Scheduling;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Appointment;
using IDialogSvc = TorsaNia.UI.Code.Dialogs.IDialogSvc;

namespace TorsaNia.UI.Code.Appointments;

public class PatApptSvc
{
    private readonly IProcessingSvc processingSvc;

    private readonly IPatientApptRepo patientApptRepo;
    private readonly IDialogSvc dlgSvc;
    private readonly IPatientFinderSvc patientFinderSvc;
    private readonly ISchedulingWPSvc schedulingWpSvc;
    private readonly IProviderViewRepo provViewRepo;
    private readonly IAppointmentTypeRepo apptTypeRepo;
    private readonly IDivisionAccessRepo divAccessRepo;
    private readonly IMessageSvc msgSvc;
    private readonly IPatientRepo patientRepo;
    private readonly AppointmentSvc apptSvc;

    public PatApptSvc(IPatientApptRepo par, IProcessingSvc processingSvc, IDialogSvc dlgSvc,
        IPatientFinderSvc patientFinderSvc, ISchedulingWPSvc schedulingWpSvc, 
        IProviderViewRepo provViewRepo, IAppointmentTypeRepo apptTypeRepo,
        IDivisionAccessRepo divAccessRepo, IMessageSvc msgSvc, IPatientRepo patientRepo,
        AppointmentSvc apptSvc)
    {
        this.patientApptRepo = par;
        this.processingSvc = processingSvc;
        this.dlgSvc = dlgSvc;
        this.patientFinderSvc = patientFinderSvc;
        this.schedulingWpSvc = schedulingWpSvc;
        this.provViewRepo = provViewRepo;
        this.apptTypeRepo = apptTypeRepo;
        this.divAccessRepo = divAccessRepo;
        this.msgSvc = msgSvc;
        this.patientRepo = patientRepo;
        this.apptSvc = apptSvc;
    }

    /// <summary>
    /// Handles a drop in the scheduler. The drop is cancelled if the appointment can't be loaded or
    /// if saving or editing returns null.
    /// </summary>
    public async Task OnApptDrop(Syncfusion.Blazor.Schedule.DragEventArgs<AppointmentSchedulingModel> args, UserResourceDivAccessViewModel draggedTo, 
        int draggedFromDivAccessId)
    {
        // Declared outside the lambda so the loaded model is visible after ShowAndInvoke; it stays
        // null when the load fails, which cancels the drop below.
        PatientApptModel apptModel = null;

        await processingSvc.ShowAndInvoke(async () =>
        {
            apptModel = (await patientApptRepo.Get((int)args.Data.AppointmentId)).Result;
            if (apptModel == null)
            {
                args.Cancel = true;
                return;
            }

            // Set the time
            if (apptModel.StartDate == args.StartTime &&
                apptModel.DivisionAccessIds.Contains(draggedTo.DivisionAccessId))
            {
                // Do nothing
                return;
            }

            // Dropped on a lane the appointment already uses, at a new time: only start and end
            // move. Returning here skips the lane, provider, duration and type steps, but the
            // model is still saved below.
            if (apptModel.DivisionAccessIds.Contains(draggedTo.DivisionAccessId))
            {
                apptModel.StartDate = DateTimeHelper.ToUtcKind(args.StartTime);
                if (apptModel.StartDate.HasValue && apptModel.Length.HasValue)
                {
                    // For example, a start of 09:00 with Length 30 gives an EndDate of 09:30.
                    apptModel.EndDate = apptModel.StartDate.Value.AddMinutes(apptModel.Length.Value);
                }

                return;
            }

            // Built from the dragged item's lane list rather than the reloaded model. For example,
            // lanes [5, 12] dragged from 5 onto 8 become [12, 8].
            var lstDivAccessIds = new List<int>(args.Data.DivisionAccessIds);
            if (args.Data.PrimaryProviderId.HasValue)
            {
                // We remove the pip/user, mp2 is not scheduling by user.
                lstDivAccessIds.Remove((int)args.Data.PrimaryProviderId);
            }

            lstDivAccessIds.Remove(draggedFromDivAccessId); // Remove the lane it came from
            if (!lstDivAccessIds.Contains(draggedTo.DivisionAccessId))
            {
                lstDivAccessIds.Add(draggedTo.DivisionAccessId); // Add in the new one
            }

            apptModel.DivisionAccessIds.Clear(); // Clear the list.
            lstDivAccessIds.ForEach(id => apptModel.DivisionAccessIds.Add(id)); // So we can repopulate.

            apptModel.StartDate = DateTimeHelper.ToUtcKind(args.StartTime);
            // Provider and division must be set before SetDuration and GetAppointmentTypes,
            // because both read them. Passing true also refreshes the provider of record for the
            // new provider.
            await SetMainSchedulingResource(apptModel, draggedTo, true);
            await SetDuration(apptModel);
           
            // If the current type isn't offered for the new provider and division, the type is
            // cleared. The code below then takes the dialog path, so the user picks a new type.
            var apptTypes = await GetAppointmentTypes(apptModel);
            if (apptTypes.FirstOrDefault(x => x.AppointmentTypeId == apptModel.AppointmentTypeId) == null)
                await SetApptTypeAndReturnSchedInstructions(apptModel, null);

        });

        if (apptModel == null)
        {
            args.Cancel = true;
            return;
        }

        IAppointmentModel savedAppt;
        // With no type, the edit dialog is opened. Otherwise the appointment is saved directly,
        // tagged as a scheduling-workplace change.
        if (!apptModel.AppointmentTypeId.HasValue)
        {
            savedAppt = await DoEdit(apptModel);
        }
        else
        {
            savedAppt = await apptSvc.DoSave(apptModel, AppointmentChangeSource.SchedulingWorkplace, 1);
        }

        if (savedAppt == null)
        {
            args.Cancel = true;
        }
    }

    /// <summary>
    /// Search filters come from the model. A null model gives null filters and IsNew false. Returns
    /// null when the repository reports failure.
    /// </summary>
    public async Task<List<AppointmentTypeModel>> GetAppointmentTypes(PatientApptModel apptModel)
    {
        return await processingSvc.ShowAndInvoke<List<AppointmentTypeModel>>(async () =>
        {
            var args = new AppointmentTypeSearchArgsModel();

            args.DravivelUserId = apptModel?.PrimaryProviderId;
            args.DivisionId = apptModel?.DivisionId;
            args.IsNew = apptModel?.IsNew ?? false;
            args.CurrentAppointmentTypeId = apptModel?.AppointmentTypeId;
            var res = await apptTypeRepo.GetAppointmentTypes(args);
            if (res.Success)
            {
                return res.Result;
            }

            return null; // Handled in the repo
        });
    }

    /// <summary>
    /// A null lane clears provider, division and provider of record. A user lane gives the provider
    /// and division directly. Other lanes set no provider and get their division from the
    /// division-access record. The provider of record is looked up only when a provider is set and
    /// setPor is true; otherwise it keeps its value.
    /// </summary>
    public async Task SetMainSchedulingResource(PatientApptModel apptModel, UserResourceDivAccessViewModel divAccess, bool setPor)
    {
        if (divAccess == null)
        {
            apptModel.PrimaryProviderId = null;
            apptModel.DivisionId = null;
            apptModel.ProviderOfRecordId = null;
            return;
        }

        apptModel.PrimaryProviderId = divAccess.IsUser ? divAccess.UserAccountId : null;
        apptModel.DivisionId =
        divAccess.IsUser ? divAccess.DivisionId : (await divAccessRepo.Get(divAccess.DivisionAccessId))
        .Result.DivisionId;
        if (apptModel.PrimaryProviderId.HasValue & setPor)
        {
            var provView = (await provViewRepo.Get((int)apptModel.PrimaryProviderId)).Result;
            apptModel.ProviderOfRecordId = provView?.ProviderOfRecordId; // Should never be null, but it really doesn't matter if it is.
        }
    }

    /// <summary>
    /// Returns the length in minutes that was used, or null when there is no start. When provider
    /// info is assigned, the provider-specific length sets both Length and EndDate.
    /// </summary>
    public async Task<int?> SetDuration(PatientApptModel apptModel)
    {
        if (apptModel.StartDate is null) return null;

        if (apptModel.IsProviderInfoAssigned)
        {
            // The casts need PrimaryProviderId, DivisionId and AppointmentTypeId to hold values on
            // this path.
            int? apptLength = (await apptTypeRepo.GetUserApptLength((int)apptModel.PrimaryProviderId, (int)apptModel.DivisionId, (int)apptModel.AppointmentTypeId)).Result.Value;
            if (apptLength.HasValue)
            {
                apptModel.Length = apptLength;
                apptModel.EndDate = apptModel.StartDate.Value.AddMinutes(apptLength.Value);
            }

            return apptLength;
        }

        // This fallback uses the type's default length for EndDate but leaves Length unchanged. An
        // unknown type makes EndDate equal to StartDate.
        var apptType = (await apptTypeRepo.Get((int)apptModel.AppointmentTypeId)).Result;
        
        apptModel.EndDate =
            apptModel.StartDate.Value.AddMinutes(apptType == null ? 0 : (int)apptType.DefaultLength);
        
        return apptType?.DefaultLength;
    }

    /// <summary>
    /// The type id is stored even when null, and null returns an empty string. For a new
    /// appointment, the type's default tag is applied, or the tag id and name are cleared when the
    /// type has none. Returns the type's description.
    /// </summary>
    public async Task<string> SetApptTypeAndReturnSchedInstructions(PatientApptModel apptModel, int? id)
    {
        return await processingSvc.ShowAndInvoke<string>(async () =>
        {
            apptModel.AppointmentTypeId = id;
            if (!id.HasValue) return "";

            var apptType = (await apptTypeRepo.Get((int)id)).Result;

            if (apptModel.IsNew) // Only set tag if new, if editing and they didn't change the type not our problem.
            {
                if (apptType.DefaultApptTagId != null)
                {
                    apptModel.AppointmentTagId = apptType.DefaultApptTagId;
                }
                else
                {
                    apptModel.AppointmentTagId = null;
                    apptModel.AppointmentTagName = null;
                }
            }

            return apptType.Description;
        });
    }

    /// <summary>
    /// Keeps EndDate equal to StartDate plus Length, and does nothing if either value is missing.
    /// </summary>
    public void LengthChanged(PatientApptModel model)
    {
        if (model.StartDate == null) return;

        if (model.Length == null) return;

        // This can be made more sophisticated by rounding to select time block, etc. but we will recalc on save. Only use for display purposes.
        model.EndDate = model.StartDate.Value.AddMinutes(model.Length.Value);
    }

    /// <summary>
    /// Same calculation as LengthChanged, run when the start moves. Length is kept and the end
    /// shifts with the start.
    /// </summary>
    public void StartTimeChanged(PatientApptModel model)
    {
        if (model.StartDate == null)
        {
            return;
        }

        if (model.Length == null) return;

        // This can be made more sophisticated by rounding to select time block, etc. but we will recalc on save. Only use for display purposes.
        model.EndDate = model.StartDate.Value.AddMinutes(model.Length.Value);
    }

    /// <summary>
    /// Places the picked end time on the start's date, then takes Length from the difference in
    /// time of day. For example, a 09:15 start and 10:00 end give 45; an 08:50 end gives -25.
    /// </summary>
    public void EndTimeChanged(PatientApptModel model)
    {
        if (model.StartDate != null)
        {
            if (model.EndDate != null)
            {
                model.EndDate = model.StartDate.Value.Date + model.EndDate.Value.TimeOfDay; // Append date to time.

                model.Length = (int)(model.EndDate.Value.TimeOfDay - model.StartDate.Value.TimeOfDay).TotalMinutes;
            }
        }
    }

    /// <summary>
    /// A non-schedulable slot shows a warning and returns null. A user lane sets the primary
    /// provider, another lane adds its own id to DivisionAccessIds, and division comes from the
    /// view in both cases.
    /// </summary>
    public async Task<PatientApptModel> AddNew(DateTime start, UserResourceDivAccessViewModel divAccessView = null, int? apptTypeId = null, bool isSlotTypeScheduable = true)
    {
        if (!isSlotTypeScheduable)
        {
            msgSvc.ShowWarning("Cannot schedule into a non-schedulable slot.", "Warning");
            return null;
        }

        var newAppt = new PatientApptModel();
        newAppt.StartDate = DateTimeHelper.ToUtcKind(start);
        newAppt.Length = 10; // default time
        newAppt.EndDate = DateTimeHelper.ToUtcKind(start.AddMinutes(10));
        newAppt.DivisionId = divAccessView?.DivisionId;
        newAppt.AppointmentTypeId = apptTypeId;
        if (divAccessView?.IsUser ?? false)
        {
            newAppt.PrimaryProviderId = divAccessView.UserAccountId;
        }
        else if (divAccessView != null)
        {
            newAppt.DivisionAccessIds.Add(divAccessView.DivisionAccessId);
        }

        return await InternalNewAppointment(newAppt);
    }

    /// <summary>
    /// Copies provider and division from an existing appointment's context but adds no lane ids,
    /// then goes through the patient finder like AddNew.
    /// </summary>
    public async Task<PatientApptModel> AddNewFromExisting(DateTime start, int? primaryProviderId, int? divisionId, bool isSlotTypeScheduable)
    {
        if (!isSlotTypeScheduable)
        {
            msgSvc.ShowWarning("Cannot schedule into a non-schedulable slot.", "Warning");
            return null;
        }

        var newAppt = new PatientApptModel();
        newAppt.StartDate = DateTimeHelper.ToUtcKind(start);
        newAppt.Length = 10; // default time
        newAppt.EndDate = DateTimeHelper.ToUtcKind(start.AddMinutes(10));
        newAppt.PrimaryProviderId = primaryProviderId;
        newAppt.DivisionId = divisionId;

        return await InternalNewAppointment(newAppt);
    }

    /// <summary>
    /// The patient is already known, so the finder is skipped. The start is now rounded up by
    /// SchedulingHelper, and the end is 10 minutes later.
    /// </summary>
    public async Task<PatientApptModel> AddNewFromPatientWorkplace(int patientId)
    {
        var newAppt = new PatientApptModel();
        newAppt.StartDate = DateTimeHelper.ToUtcKind(SchedulingHelper.RoundUp(DateTime.Now));
        newAppt.Length = 10; // default time
        newAppt.EndDate = DateTimeHelper.ToUtcKind(newAppt.StartDate.Value.AddMinutes(10));
        newAppt.PatientId = patientId;
        newAppt.PatientDisplayName = (await patientRepo.Get(patientId)).Result.DisplayName;
        return await ShowDialog(newAppt);
    }
    /// <summary>
    /// If the patient finder returns null, no dialog opens and null is returned.
    /// </summary>
    private async Task<PatientApptModel> InternalNewAppointment(PatientApptModel newAppt)
    {
        var pat = await patientFinderSvc.FindView();
        if (pat == null)
        {
            return null;
        }

        newAppt.PatientId = pat.PatientId;
        newAppt.PatientDisplayName = pat.DisplayName;


        return await ShowDialog(newAppt);
    }

    /// <summary>
    /// Reloads by id and returns null when no appointment is found. Otherwise it returns the dialog
    /// result.
    /// </summary>
    public async Task<PatientApptModel> DoEdit(int apptId)
    {
        var apptModel = (await patientApptRepo.Get(apptId)).Result;
        if (apptModel == null)
        {
            return null;
        }

        return await ShowDialog(apptModel);
    }

    /// <summary>
    /// Shows the given model without reloading it; OnApptDrop uses this for a dropped appointment
    /// left without a type.
    /// </summary>
    public async Task<PatientApptModel> DoEdit(PatientApptModel from)
    {
        return await ShowDialog(from);

    }
    /// <summary>
    /// The model goes to the dialog under the "ApptModel" key, which must match the dialog
    /// component's parameter name. The title always shows status, which needs ApptStatus to have a
    /// value; the ID appears only for saved, non-new appointments, and the group ID only when set.
    /// </summary>
    private async Task<PatientApptModel> ShowDialog(PatientApptModel newAppt)
    {
        var parms = new Dictionary<string, object>();
        parms.Add("ApptModel", newAppt);

        var title = "Patient Appointment";
        if (!string.IsNullOrEmpty(newAppt.PatientDisplayName))
        {
            title += " for " + newAppt.PatientDisplayName;
        }

        title += " - Status: " + EnumHelper.GetEnumDescription((Enum)newAppt.ApptStatus.Value);
        if (newAppt.AppointmentId != null && !newAppt.IsNew)
        {
            title += $" - ID: {newAppt.AppointmentId}";
        }
        if (newAppt.GroupAppointmentId != null)
        {
            title += $" - Group ID: {newAppt.GroupAppointmentId}";
        }
   
        var res = await dlgSvc.ShowDlg<PatientApptSlip, PatientApptModel>(title, parms, ModalDlgSizes.Medium);
        // A null result means nothing was saved, so the workplace refresh is skipped.
        if (res != null)
        {
            await schedulingWpSvc.RefreshData();
        }

        return res;
    }

    /// <summary>
    /// Meant as a PropertyChanged handler on a PatientApptModel; other senders are ignored. Type,
    /// walk-in and length changes recompute the end from Length, a start change also recomputes the
    /// end, and an end change recomputes Length.
    /// </summary>
    public void PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is PatientApptModel model)
        {
            switch (e.PropertyName)
            {
                case nameof(PatientApptModel.AppointmentTypeId):
                    LengthChanged(model);
                    break;
                case nameof(PatientApptModel.WalkIn):
                    LengthChanged(model);
                    break;
                case nameof(PatientApptModel.Length):
                    LengthChanged(model);
                    break;
                case nameof(PatientApptModel.StartDate):
                    StartTimeChanged(model);
                    break;
                case nameof(PatientApptModel.EndDate):
                    EndTimeChanged(model);
                    break;
                default:
                    return;
            }
        }
    }
}
