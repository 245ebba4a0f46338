/*
 * Coordinates group appointments in the scheduler UI: moving them by drag and drop, creating and
 * editing them through a modal slip, keeping start, end and length consistent, and adding or
 * removing patients. New appointments go from AddNew or AddNewFromExisting through
 * InternalNewAppointment to ShowDialog, which opens the slip and refreshes the scheduling
 * workplace when the dialog returns a model. Drag saves go through the shared AppointmentSvc.
 * Patient add and remove results go to its scheduling-result handler, together with a callback
 * that repeats the request. The time helpers change the model in place, and PropertyChanged calls
 * them when the model raises change events.
 */
using System.ComponentModel;

using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Scheduling;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Appointment;

using Syncfusion.Blazor.Schedule;


namespace TorsaNia.UI.Code.Appointments;

public class GroupApptSvc
{
    private readonly IProcessingSvc processingSvc;
    private readonly IGroupApptRepo GroupApptRepo;
    private readonly IDialogSvc dlgSvc;
    private readonly ISchedulingWPSvc schedulingWpSvc;
    private readonly IProviderViewRepo provViewRepo;
    private readonly IAppointmentTypeRepo apptTypeRepo;
    private readonly IDivisionAccessRepo divAccessRepo;
    private readonly IMessageSvc msgSvc;
    /// <summary>
    /// Used to give each patient appointment inside the group the same scheduling resource as the
    /// group.
    /// </summary>
    private readonly PatApptSvc patApptSvc;
    private readonly ILookupRepo lookupRepo;
    /// <summary>
    /// Shared appointment service; it does the drag-drop save and handles the scheduling results of
    /// patient add and remove.
    /// </summary>
    private readonly AppointmentSvc apptSvc;

    /// <summary>
    /// The group repository arrives as the first parameter, par, and is stored in GroupApptRepo.
    /// </summary>
    public GroupApptSvc(
        IGroupApptRepo par,
        IProcessingSvc processingSvc,
        IDialogSvc dlgSvc,
        ISchedulingWPSvc schedulingWpSvc,
        IProviderViewRepo provViewRepo,
        IAppointmentTypeRepo apptTypeRepo,
        IDivisionAccessRepo divAccessRepo,
        IMessageSvc msgSvc,
        PatApptSvc patApptSvc,
        ILookupRepo lookupRepo,
        AppointmentSvc apptSvc
        )
    {
        this.GroupApptRepo = par;
        this.processingSvc = processingSvc;
        this.dlgSvc = dlgSvc;
        this.schedulingWpSvc = schedulingWpSvc;
        this.provViewRepo = provViewRepo;
        this.apptTypeRepo = apptTypeRepo;
        this.divAccessRepo = divAccessRepo;
        this.msgSvc = msgSvc;
        this.patApptSvc = patApptSvc;
        this.lookupRepo = lookupRepo;
        this.apptSvc = apptSvc;
    }

    /// <summary>
    /// Reloads the stored appointment inside the processing indicator, moves it to the drop time,
    /// then saves it after the indicator closes. The early returns inside the lambda leave only the
    /// lambda, so the save below still runs with whatever apptModel holds.
    /// </summary>
    public async Task OnApptDrop(DragEventArgs<AppointmentSchedulingModel> args)
    {
        GroupApptModel apptModel = new GroupApptModel();
        await processingSvc.ShowAndInvoke(async () =>
        {
            apptModel = (await GroupApptRepo.Get(args.Data.AppointmentId.Value)).Result;
            if (apptModel == null)
            { args.Cancel = true; return; }

            if (apptModel.StartDate == args.StartTime) { return; }

            apptModel.StartDate = args.StartTime.ToUtcKind();
            // The end keeps the stored length, for example a 9:00 drop with Length 30 gives
            // EndDate 9:30; without both values EndDate is left unchanged.
            if (apptModel.StartDate.HasValue && apptModel.Length.HasValue)
            {
                apptModel.EndDate = apptModel.StartDate.Value.AddMinutes(apptModel.Length.Value);
            }
        });

        var result = await apptSvc.DoSave(apptModel, AppointmentChangeSource.SchedulingWorkplace);
        // A null save result sets Cancel on the drag arguments, which cancels the drop in the
        // scheduler.
        if (result == null)
            args.Cancel = true;
    }

    public async Task<List<AppointmentTypeModel>> GetAppointmentTypes(GroupApptModel apptModel)
    {
        // The null-conditional reads allow a null model, which searches with IsNew false and null
        // provider, division and type; a failed repository result returns null rather than an
        // empty list.
        return await processingSvc.ShowAndInvoke(async () =>
        {
            AppointmentTypeSearchArgsModel args = new AppointmentTypeSearchArgsModel()
            {
                DravivelUserId = apptModel?.PrimaryProviderId,
                DivisionId = apptModel?.DivisionId,
                IsNew = apptModel?.IsNew ?? false,
                CurrentAppointmentTypeId = apptModel?.AppointmentTypeId
            };

            RepoServiceResult<List<AppointmentTypeModel>> res = await apptTypeRepo.GetAppointmentTypes(args);
            return res.Success ? res.Result : null;
        });
    }

    /// <summary>
    /// A null resource clears provider, division and provider of record. A user resource sets the
    /// provider and that user's division. Any other resource clears the provider and takes the
    /// division from the division-access record it points to.
    /// </summary>
    public async Task SetMainSchedulingResource(GroupApptModel apptModel, UserResourceDivAccessViewModel divAccess, bool setPor)
    {
        if (divAccess == null)
        {
            apptModel.PrimaryProviderId = null;
            apptModel.DivisionId = null;
            apptModel.ProviderOfRecordId = null;
        }
        else
        {
            apptModel.PrimaryProviderId = divAccess.IsUser ? divAccess.UserAccountId : (int?)null;
            apptModel.DivisionId = divAccess.IsUser ? divAccess.DivisionId : (await divAccessRepo.Get(divAccess.DivisionAccessId)).Result.DivisionId;
            // The provider of record is refreshed only when a provider is set and setPor is true;
            // otherwise it keeps its previous value.
            if (apptModel.PrimaryProviderId.HasValue && setPor)
            {
                ProviderViewModel prov = (await provViewRepo.Get(apptModel.PrimaryProviderId.Value)).Result;
                apptModel.ProviderOfRecordId = prov?.ProviderOfRecordId;
            }
        }

        // Each patient appointment receives the same resource, always with setPor true, whatever
        // the caller passed.
        if (apptModel.PatientAppts != null)
            apptModel.PatientAppts.ForEach(p => { patApptSvc.SetMainSchedulingResource(p, divAccess, true); });
    }

    /// <summary>
    /// Returns null when there is no start. With provider information assigned, the per-user length
    /// for provider, division and type sets both Length and EndDate. Otherwise the type's default
    /// length sets only EndDate, for example start 10:00 with default 45 gives end 10:45; an
    /// unknown type leaves end equal to start and returns null.
    /// </summary>
    public async Task<int?> SetDuration(GroupApptModel apptModel)
    {
        if (!apptModel.StartDate.HasValue)
            return null;

        if (apptModel.IsProviderInfoAssigned)
        {
            int? len = (await apptTypeRepo.GetUserApptLength(apptModel.PrimaryProviderId.Value
                                                           , apptModel.DivisionId.Value
                                                           , apptModel.AppointmentTypeId.Value)).Result.Value;

            if (len.HasValue)
            {
                apptModel.Length = len;
                apptModel.EndDate = apptModel.StartDate.Value.AddMinutes(len.Value);
            }
            return len;
        }
        AppointmentTypeModel apptType = (await apptTypeRepo.Get(apptModel.AppointmentTypeId.Value)).Result;

        apptModel.EndDate = apptModel.StartDate.Value.AddMinutes(apptType != null ? apptType.DefaultLength.Value : 0);
        return apptType?.DefaultLength;
    }

    /// <summary>
    /// Used when the length or the appointment type changes; a type change recomputes the end from
    /// the current Length and does not look up a new length.
    /// </summary>
    public void LengthChanged(GroupApptModel model)
    {
        if (model.StartDate.HasValue && model.Length.HasValue)
        {
            model.EndDate = model.StartDate.Value.AddMinutes(model.Length.Value);
        }
    }
    public void StartTimeChanged(GroupApptModel model)
    {
        if (!model.StartDate.HasValue)
            return;

        if (model.Length.HasValue)
            model.EndDate = model.StartDate.Value.AddMinutes(model.Length.Value);
    }
    /// <summary>
    /// Moves the end onto the start's date, keeping its time of day, then derives Length from the
    /// two times. Example: start 1 March 14:00 and a chosen end of 2 March 15:30 give end 1 March
    /// 15:30 and Length 90. An end time earlier than the start time yields a negative length.
    /// </summary>
    public void EndTimeChanged(GroupApptModel model)
    {
        if (model.StartDate.HasValue && model.EndDate.HasValue)
        {
            model.EndDate = model.StartDate.Value.Date.Add(model.EndDate.Value.TimeOfDay);
            model.Length = (int)(model.EndDate.Value.TimeOfDay - model.StartDate.Value.TimeOfDay).TotalMinutes;
        }
    }

    public async Task AddNew(DateTime start, UserResourceDivAccessViewModel divAccessView, int? apptTypeId, bool isSlotTypeScheduable, bool isCouples)
    {
        // Slots that are not schedulable only show a warning, and no model or dialog is created.
        if (!isSlotTypeScheduable)
        {
            msgSvc.ShowWarning("Cannot schedule into a non-schedulable slot.", "Warning");
            return;
        }

        GroupApptModel newAppt = new GroupApptModel();
        newAppt.DivisionId = divAccessView?.DivisionId;
        newAppt.AppointmentTypeId = apptTypeId;

        // A user resource becomes the primary provider; any other non-null resource is recorded by
        // its division-access id. A null resource leaves both empty.
        if (divAccessView?.IsUser ?? false)
            newAppt.PrimaryProviderId = divAccessView.UserAccountId;
        else if (divAccessView != null)
            newAppt.DivisionAccessIds.Add(divAccessView.DivisionAccessId);

        await InternalNewAppointment(newAppt, start, isCouples);
    }
    /// <summary>
    /// Copies provider and division from an existing booking; no appointment type is preset, unlike
    /// AddNew.
    /// </summary>
    public async Task AddNewFromExisting(DateTime start, int? primaryProviderId, int? divisionId, bool isSlotTypeScheduable, bool isCouples)
    {
        if (!isSlotTypeScheduable)
        {
            msgSvc.ShowWarning("Cannot schedule into a non-schedulable slot.", "Warning");
            return;
        }

        GroupApptModel newAppt = new GroupApptModel();
        newAppt.PrimaryProviderId = primaryProviderId;
        newAppt.DivisionId = divisionId;

        await InternalNewAppointment(newAppt, start, isCouples);

    }

    private async Task InternalNewAppointment(GroupApptModel newAppt, DateTime start, bool isCouples)
    {

        // Every new appointment starts with a 10-minute length, with the end computed from the
        // same start.
        newAppt.StartDate = start.ToUtcKind();
        newAppt.Length = 10;  //Default legth
        newAppt.EndDate = start.AddMinutes(10).ToUtcKind();
        newAppt.IsCouples = isCouples;

        // A couples appointment gets its own hidden series limited to two slots. If saving the
        // series fails, the dialog still opens without a series id.
        if (isCouples)
        {
            GroupAppointmentSeriesModel newSeries = new GroupAppointmentSeriesModel()
            {
                Name = "Couples",
                MaximumSlots = 2,
                ShowInList = false
            };

            RepoServiceResultObject? result = await lookupRepo.Save(LookupName.GroupAppointmentSeries, newSeries);
            if (result.Success)
            {
                newAppt.AppointmentSeriesId = (result.Result as GroupAppointmentSeriesModel)?.AppointmentSeriesId;
            }
        }

        await ShowDialog(newAppt);
    }

    public async Task<GroupApptModel> DoEdit(int apptId)
    {
        GroupApptModel apptModel = (await GroupApptRepo.Get(apptId)).Result;
        if (apptModel == null)
            return null;

        return await ShowDialog(apptModel);
    }

    public async Task<GroupApptModel> DoEdit(GroupApptModel from)
    {
        return await ShowDialog(from);
    }

    private async Task<GroupApptModel> ShowDialog(GroupApptModel newAppt)
    {
        Dictionary<string, object> dlgParams = new Dictionary<string, object>
        {
            { "ApptModel", newAppt }
        };

        // The title always shows the status description; the ID is added only for saved
        // appointments that have an id.
        string title = "Group Appointment - Status: " + EnumHelper.GetEnumDescription(newAppt.ApptStatus.Value);
        if (newAppt.AppointmentId.HasValue && !newAppt.IsNew)
            title += $" - ID: {newAppt.AppointmentId.Value}";

        GroupApptModel res = await dlgSvc.ShowDlg<GroupApptSlip, GroupApptModel>(title, dlgParams, ModalDlgSizes.Medium);
        // The workplace data is reloaded only when the dialog hands back a model; a null result
        // skips the refresh and is returned to the caller unchanged.
        if (res != null)
        {
            await schedulingWpSvc.RefreshData();
        }
        return res;
    }

    /// <summary>
    /// Routes model change events to the time helpers; events from other senders or properties are
    /// ignored.
    /// </summary>
    public void PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        if (sender is GroupApptModel apptModel)
        {
            switch (e.PropertyName)
            {
                case nameof(apptModel.AppointmentTypeId):
                    LengthChanged(apptModel);
                    break;
                case nameof(apptModel.Length):
                    LengthChanged(apptModel);
                    break;
                case nameof(apptModel.StartDate):
                    StartTimeChanged(apptModel);
                    break;
                case nameof(apptModel.EndDate):
                    EndTimeChanged(apptModel);
                    break;
            }
        }
    }

    /// <summary>
    /// Sends the add request and passes its scheduling result and exceptions to the shared handler.
    /// The callback stores the returned exceptions hash on the same args and calls AddPatient
    /// again, so a repeated attempt carries that hash.
    /// </summary>
    public async Task<bool> AddPatient(AddToGroupModel? args)
    {
        RepoServiceResult<AddToGroupResultModel> res = await GroupApptRepo.AddPatient(args);
        AddToGroupResultModel? addRes = res.Result;

        return await apptSvc.HandleSchedulingResult(addRes.SchedulingResult.Value, addRes.SchedulingExceptions,
            () =>
        {
            args.ScheduleExceptionsHash = addRes.ScheduleExceptionsHash;
            return AddPatient(args);
        });
    }

    /// <summary>
    /// Same flow as AddPatient, for patients taken from a sign-up sheet; a repeated attempt carries
    /// the returned exceptions hash.
    /// </summary>
    public async Task<bool> AddPatientFromSignupSheet(AddFromSignUpSheetModel? args)
    {
        RepoServiceResult<AddFromSignUpSheetResultModel> res = await GroupApptRepo.AddFromSignUpSheet(args);
        AddFromSignUpSheetResultModel? addRes = res.Result;

        return await apptSvc.HandleSchedulingResult(addRes.SchedulingResult.Value, addRes.SchedulingExceptions,
            () =>
        {
            args.ScheduleExceptionsHash = addRes.ScheduleExceptionsHash;
            return AddPatientFromSignupSheet(args);
        });
    }

    /// <summary>
    /// Same flow for removal; the repeated call reuses args with the hash from the previous result.
    /// </summary>
    public async Task<bool> RemovePatient(RemoveFromGroupModel args)
    {
        RepoServiceResult<RemoveFromGroupResultModel> res = await GroupApptRepo.RemovePatient(args);
        RemoveFromGroupResultModel? removeRes = res.Result;

        return await apptSvc.HandleSchedulingResult(removeRes.SchedulingResult.Value, removeRes.SchedulingExceptions,
            () =>
        {
            args.ScheduleExceptionsHash = removeRes.ScheduleExceptionsHash;
            return RemovePatient(args);
        });
    }
}
