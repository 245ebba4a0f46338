using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Encounter;
using TorsaNia.UI.Code.Data.Encounter.Labs;
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Encounter.Radiologies;
using TorsaNia.UI.Code.Data.Encounter.Procedures;
using TorsaNia.UI.Code.Data.Encounter.Immunizations;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Referral;
using TorsaNia.UI.Code.Data.Tasks;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Pages.Tasks;
using TorsaNia.UI.Shared.Dialogs;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.Medication;
using TorsaNia.Shared.Models.Common;
using TaskStatus = TorsaNia.UI.Code.Data.TaskStatus;

namespace TorsaNia.UI.Code.Tasks;

public class TaskSvc
{
    private ITaskRepo taskRepo;
    private IDialogSvc dlgSvc;
    private ITaskFinderViewRepo taskFinderViewRepo;
    private IEncounterRepo encounterRepo;
    private ICachedPrefRepo prefRepo;
    private IMessageSvc messageSvc;
    private FinderDialogSvc finderDlgSvc;

    /// <summary>
    /// Will be called after a task is successfuly processed.
    /// </summary>
    public event Func<Task> TaskProcessed;

    public TaskSvc(
        ITaskRepo taskRepo,
        IDialogSvc dlgSvc,
        ITaskFinderViewRepo taskFinderViewRepo,
        IEncounterRepo encounterRepo,
        ICachedPrefRepo prefRepo,
        IMessageSvc messageSvc,
        FinderDialogSvc finderDlgSvc)
    {
        this.taskRepo = taskRepo;
        this.dlgSvc = dlgSvc;
        this.taskFinderViewRepo = taskFinderViewRepo;
        this.encounterRepo = encounterRepo;
        this.prefRepo = prefRepo;
        this.messageSvc = messageSvc;
        this.finderDlgSvc = finderDlgSvc;
    }
    /// <summary>
    /// Stays null until the first build. GetCreatableTaskTypes uses that null to decide whether to
    /// build, so a rebuild has to go through BuildCreatableTaskTypesAndCheckCanCreateAny.
    /// </summary>
    private List<EnumData> creatableTaskTypes;

    /// <summary>
    /// Builds the list of taks
    /// </summary>
    /// <returns>True if any of the types are available.  False if not</returns>
    public async Task<bool> BuildCreatableTaskTypesAndCheckCanCreateAny()
    {
        var prefs = (await prefRepo.GetMany(
            PrefName.CreateGeneralTask,
            PrefName.CreatePatientTask,
            PrefName.CreateImageIndexingTask,
            PrefName.CreateEncounterTask,
            PrefName.CreateTreatmentPlanTask,
            PrefName.CreateImmunizationTask,
            PrefName.CreateProcedureTask,
            PrefName.CreateRadiologyTask
        )).Result;

        // add in the encounter-sourced prefs for better speed, but this
        // uglifies the code considerably by putting it after the with-source
        // block.
        foreach (var pref in (await prefRepo.GetMany(
            PrefName.CreateLabTask,
            PrefName.CreateMedicationTask,
            PrefName.CreateMedicationRefillTask,
            PrefName.CreateMedicationRenewalTask,
            PrefName.CreateReferralInboundTask,
            PrefName.CreateReferralOutboundTask,
            PrefName.CreatePatientFormTask
        )).Result)
            prefs[pref.Key] = pref.Value;

        // build creatable task list
        creatableTaskTypes = new();

        if (prefs.GetBoolPref(PrefName.CreateGeneralTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.General,
                Description = TaskType.General.GetEnumDescription()
            });
        if (prefs.GetBoolPref(PrefName.CreatePatientTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.Patient,
                Description = TaskType.Patient.GetEnumDescription()
            });
        if (prefs.GetBoolPref(PrefName.CreateImageIndexingTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.ImageIndexing,
                Description = TaskType.ImageIndexing.GetEnumDescription()
            });
        if (prefs.GetBoolPref(PrefName.CreateEncounterTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.Encounter,
                Description = TaskType.Encounter.GetEnumDescription()
            });
        // A single pref grants both Lab and LabResult. CanCreateType maps LabResult to the same
        // pref, so the two methods agree.
        if (prefs.GetBoolPref(PrefName.CreateLabTask))
        {
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.Lab,
                Description = TaskType.Lab.GetEnumDescription()
            });
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.LabResult,
                Description = TaskType.LabResult.GetEnumDescription()
            });
        }
        if (prefs.GetBoolPref(PrefName.CreateReferralOutboundTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.ReferralOutbound,
                Description = TaskType.ReferralOutbound.GetEnumDescription()
            });
        if (prefs.GetBoolPref(PrefName.CreateReferralInboundTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.ReferralInbound,
                Description = TaskType.ReferralInbound.GetEnumDescription()
            });
        if (prefs.GetBoolPref(PrefName.CreateRadiologyTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.Radiology,
                Description = TaskType.Radiology.GetEnumDescription()
            });
        if (prefs.GetBoolPref(PrefName.CreateMedicationTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.Medication,
                Description = TaskType.Medication.GetEnumDescription()
            });
        if (prefs.GetBoolPref(PrefName.CreateProcedureTask))
            creatableTaskTypes.Add(new EnumData
            {
                Id = TaskType.Procedure,
                Description = TaskType.Procedure.GetEnumDescription()
            });

        // An empty list means the user may create no task type from this list.
        return creatableTaskTypes.Any();
    }

    /// <summary>
    ///     Retrieves the LIST of tasks from PREFS that should be creatable by the
    ///     current user
    /// </summary>
    /// <returns>List of TaskList</returns>
    public async Task<List<EnumData>> GetCreatableTaskTypes()
    {
        // only build this once
        if (creatableTaskTypes == null) 
        {
            await BuildCreatableTaskTypesAndCheckCanCreateAny();
        }

        // Sorted by description for display. A new list is returned on each call, so callers can
        // change it without touching the cache.
        return creatableTaskTypes?.OrderBy(x=>x.Description).ToList();
    }

    /// <summary>
    /// Given a task type, tells if the current user can create a task of that type.
    /// </summary>
    /// <param name="tt"></param>
    /// <returns>true if user can create task of that type</returns>
    /// <exception cref="ArgumentOutOfRangeException"></exception>
    public async Task<bool> CanCreateType(TaskType tt)
    {
        // gets a prefs object that contains the pref that pertains to the
        // kind of task passed in.
        var prefs = tt switch
        {
            TaskType.General => (await this.prefRepo.Get(PrefName.CreateGeneralTask)).Result,
            TaskType.Lab => (await this.prefRepo.Get(PrefName.CreateLabTask)).Result,
            TaskType.LabResult => (await this.prefRepo.Get(PrefName.CreateLabTask)).Result,
            TaskType.Patient => (await this.prefRepo.Get(PrefName.CreatePatientTask)).Result,
            TaskType.Medication => (await this.prefRepo.Get(PrefName.CreateMedicationTask)).Result,
            TaskType.Radiology => (await this.prefRepo.Get(PrefName.CreateRadiologyTask)).Result,
            TaskType.ReferralOutbound => (await this.prefRepo.Get(PrefName.CreateReferralOutboundTask)).Result,
            TaskType.ReferralInbound => (await this.prefRepo.Get(PrefName.CreateReferralInboundTask)).Result,
            TaskType.ImageIndexing => (await this.prefRepo.Get(PrefName.CreateImageIndexingTask)).Result,
            TaskType.Encounter => (await this.prefRepo.Get(PrefName.CreateEncounterTask)).Result,
            TaskType.Procedure => (await this.prefRepo.Get(PrefName.CreateProcedureTask)).Result,
            TaskType.Immunization => (await this.prefRepo.Get(PrefName.CreateImmunizationTask)).Result,
            TaskType.MedicationRefill => (await this.prefRepo.Get(PrefName.CreateMedicationRefillTask)).Result,
            TaskType.MedicationRenewal => (await this.prefRepo.Get(PrefName.CreateMedicationRenewalTask)).Result,
            TaskType.PatientForm => (await this.prefRepo.Get(PrefName.CreatePatientFormTask)).Result,
            TaskType.TreatmentPlan => (await this.prefRepo.Get(PrefName.CreateTreatmentPlanTask)).Result,
            _ => throw new ArgumentOutOfRangeException(nameof(tt), tt, null)
        };

        // given the type we used to retrieve the pref, determine if its true
        // or false.  This tells if the user can create a task of that type
        return tt switch
        {
            TaskType.General => prefs.GetBoolPref(PrefName.CreateGeneralTask),
            TaskType.Lab => prefs.GetBoolPref(PrefName.CreateLabTask),
            TaskType.LabResult => prefs.GetBoolPref(PrefName.CreateLabTask),
            TaskType.Patient => prefs.GetBoolPref(PrefName.CreatePatientTask),
            TaskType.Medication => prefs.GetBoolPref(PrefName.CreateMedicationTask),
            TaskType.Radiology => prefs.GetBoolPref(PrefName.CreateRadiologyTask),
            TaskType.ReferralOutbound => prefs.GetBoolPref(PrefName.CreateReferralOutboundTask),
            TaskType.ReferralInbound => prefs.GetBoolPref(PrefName.CreateReferralInboundTask),
            TaskType.ImageIndexing => prefs.GetBoolPref(PrefName.CreateImageIndexingTask),
            TaskType.Encounter => prefs.GetBoolPref(PrefName.CreateEncounterTask),
            TaskType.Procedure => prefs.GetBoolPref(PrefName.CreateProcedureTask),
            TaskType.Immunization => prefs.GetBoolPref(PrefName.CreateImmunizationTask),
            TaskType.MedicationRefill => prefs.GetBoolPref(PrefName.CreateMedicationRefillTask),
            TaskType.MedicationRenewal => prefs.GetBoolPref(PrefName.CreateMedicationRenewalTask),
            TaskType.PatientForm => prefs.GetBoolPref(PrefName.CreatePatientFormTask),
            TaskType.TreatmentPlan => prefs.GetBoolPref(PrefName.CreateTreatmentPlanTask),
            _ => throw new ArgumentOutOfRangeException(nameof(tt), tt, null)
        };
    }

    /// <summary>
    /// returns true if the user should be allowed to delete the task.
    /// </summary>
    public async Task<bool> DoDeleteTask(TaskFinderViewModel task)
    {
        var warningMsg = $"Are you sure you want to delete this {TaskModelBase.FriendlyName}?";
        // RequiresSignOff and HasFollowUps are read with .Value, so a null in either throws before
        // any dialog is shown.
        if (task.RequiresSignOff.Value || task.HasFollowUps.Value)
        {
            warningMsg = "The Task you are about to delete ";
            if (task.RequiresSignOff.Value)
                warningMsg += $"requires sign off{(task.HasFollowUps.Value ? " and " : ".")}";
            if (task.HasFollowUps.Value)
                warningMsg += $"has followup tasks.";
            warningMsg += Environment.NewLine + "Do you still wish to proceed?";
        }

        var dlgResult = await dlgSvc.ShowConfirmation(warningMsg, false,
                ConfirmLabels.YesNo, "Confirm Delete");

        // Only Cancel stops the delete. Any other dialog result goes on to delete.
        if (dlgResult == DialogResult.Cancel)
            return false;

        // The delete runs only after confirmation. The return value reflects the server result,
        // not just the user's choice.
        var delResult = await taskRepo.Delete(task.TaskId.Value);
        return delResult.Success;
        
    }

    /// <summary>
    /// opens the task editor for the task with the passed id
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public async Task<List<TaskModel>> DoEditTask(int? taskId)
    {
        if (taskId == null)
            return null;

        var repRes = await taskRepo.Get(taskId.Value);
        if (repRes.Success == false) return null;

        return await DoEditTask(repRes.Result);

    }

    public async Task<List<TaskModel>> DoEditTask(TaskModel task)
    {
        // give the model to the dlg
        var dlgParams = new Dictionary<string, object>
        {
            { "Task", task }
        };

        var newTask = await dlgSvc.ShowDlg<OpenTaskDlg, List<TaskModel>>("Task Editor", dlgParams,
            ModalDlgSizes.Large);

        return newTask;
    }

    /// <summary>
    /// This is very roughly derived from DoComplete.  It's used just for when
    /// any encounter note is signed off.  With this, it processes TaskModel which applies
    /// to that encounter and is ready to be signed off or cosigned.
    /// </summary>
    /// <param name="encounterId">the encounter id of any make of encounter note you want to sign off</param>
    /// <returns>null if not processed or not found</returns>
    public async Task<TaskModel> DoEncounterComplete(int encounterId, int encounterNoteId, string encounterNoteRowVersion)
    {
        // find the applicable task
        var repRes = await taskRepo.GetNextSignCosignTask(TaskType.Encounter, encounterId);
        // A failed lookup and "no task waiting for sign or cosign" are treated the same and both
        // return null. The encounter note id and row version are passed on so the save can locate
        // the note.
        if (!repRes.Success || repRes.Result == null)
            return null;
        // The status is forced to Complete so that InternalProcess takes the sign-off path and
        // shows the dialog when sign-off or follow-ups apply.
        var task = repRes.Result;

        // mark it complete, if it isn't already.
        task.Status = TaskStatus.Complete;

        // process, but it will show the sign off form.
        return await InternalProcess(task, encounterNoteId, encounterNoteRowVersion);
    }

    public async Task<TaskModel> DoComplete(TaskModel task)
    {
        // Completion is only a status change made before the shared process. If the process
        // returns null, the caller's model still has Status set to Complete.
        task.Status = TaskStatus.Complete;
        return await Process(task);
    }

    /// <summary>
    /// This is the public version of the internal process, because if the task gets
    /// marked incomplete.
    /// </summary>
    /// <param name="task"></param>
    public Task<TaskModel> Process(TaskModel task)
    {
        return InternalProcess(task);
    }

    /// <summary>
    /// This is the meat of the process, the part of it that the encounter sign off
    /// can also use.  It may or may not call process.  
    /// </summary>
    /// <param name="task"></param>
    /// <param name="encounterNoteId">you can optionally pass in a new encounterNoteId and row version</param>
    /// <param name="encounterNoteRowVersion">this may be included hopefully merely so the
    /// encounter note can be located on the prelim/postinfo note pages.</param>
    /// <returns></returns>
    private async Task<TaskModel> InternalProcess(TaskModel task, 
        int? encounterNoteId = null, string encounterNoteRowVersion = null)
    {
        // validate
        var valid = await taskRepo.ValidateTask(task);
        // A failed validation returns null before any dialog is shown or anything is saved.
        if (valid.Success == false) return null;

        // retrieve follow-up list
        var fupResult = await taskRepo.FollowupTasks(task.TaskId.Value);
        // A failed follow-up lookup aborts the whole process and returns null. TaskId.Value throws
        // for a task with no id.
        if (fupResult.Success == false) return null;

        var followUps = fupResult.Result;
        SignFollowupResult signFollowupRes = null;

        // if task needs to be marked complete, then follow it through that process
        if (task.Status == TaskStatus.Complete)
        {
            // if follow-ups or sign-off are needed, show the sign off dlg
            if (followUps.Count > 0 || task.RequiresSignOff == true)
            {
                // dlg params
                var dlgParams = new Dictionary<string, object>
                {
                    { "Task", task },
                    { "FollowupTasks", followUps }
                };

                //dlg title
                var title = "";

                // Title examples: sign-off only gives "Sign Off", follow-ups only give "Create
                // Follow-Up Tasks", and both give "Sign Off and Create Follow-Up Tasks".
                if (task.RequiresSignOff == true)
                    title = "Sign Off";

                if (task.RequiresSignOff == true && followUps.Count > 0)
                    title += " and ";

                if (followUps.Count > 0)
                    title += "Create Follow-Up Tasks";

                // show the dlg and wait for it to be finished.
                signFollowupRes = await dlgSvc.ShowDlg<SignOffFollowupDlg, SignFollowupResult>(
                    title, dlgParams, ModalDlgSizes.Large);

                // A null dialog result means the user cancelled. Returning here skips both the
                // required-field check and the save, so the task is left unchanged on the server.
                if (signFollowupRes == null) return null; // dialog cancelled
            }
        }

        // sets the flag on the task that goes to the server, if applicable
        task.EncounterFinalized = signFollowupRes?.FinalizeEncounter == true;

        if (!await HandelRequiredFields(task))
            return null;

        var taskSave = new TaskSaveModel
        {
            CurrentTask = task,
            FollowUpTasks = followUps,
            Credential = signFollowupRes?.Credential,
            SignOffComment = signFollowupRes?.SignOffComment,
            EncounterNoteId = encounterNoteId,
            EncounterNoteRowVersion = encounterNoteRowVersion,
         };

        // use the service to save
        var serviceres = await taskRepo.Save(taskSave);
        // Success is judged by a non-null result model, not by a Success flag. Only then is the
        // toast shown and TaskProcessed raised.
        TaskModel res = serviceres.Result;
        if (res != null)
        {
            messageSvc.ShowSuccess("Task Saved", "Success");
            // Handlers are awaited in turn, so callers of Process resume only after every listener
            // has finished its refresh.
            if (TaskProcessed != null)
                await TaskProcessed();
        }

        return res;
    }

    /// <summary>
    /// Returns true when the save may go ahead. Only an Encounter task being finalized is checked.
    /// The RequiredFormFieldSignOffWarning pref then selects one of three behaviours: None skips
    /// the check, WaringAndPreventSign shows the list and blocks the save, and any other value
    /// shows the list and asks the user to confirm.
    /// </summary>
    private async Task<bool> HandelRequiredFields(TaskModel task)
    {
        // only care about finalize the encounter
        if (task.TaskType.GetValueOrDefault() != TaskType.Encounter || !task.EncounterFinalized.GetValueOrDefault())
            return true;

        // default value, no required fields sign enforcement
        var signOffWarning = (await prefRepo.Get(PrefName.RequiredFormFieldSignOffWarning))
            .Result.GetEnumPref<RequiredFormSignOffWarning>(PrefName
                .RequiredFormFieldSignOffWarning);
        if (signOffWarning == RequiredFormSignOffWarning.None)
            return true;

        // EncounterId.Value throws if an Encounter task has no encounter id. An empty result list
        // means nothing is missing, so the save proceeds.
        var missingReqFields = await encounterRepo.CheckRequiredFields(task.EncounterId.Value);
        if (missingReqFields.Result.Count == 0)
            return true;

        // Preparing missing field list for Dialog
        var missingFieldHtmlList = "<div class='mb-1'>The following required Form fields are missing:</div>";
        missingFieldHtmlList += "<ul>";
        // Each missing field becomes one list item. For example, two fields "A" and "B" give
        // "<ul><li>A</li><li>B</li></ul>" after the header div.
        missingFieldHtmlList = missingReqFields.Result.Aggregate(missingFieldHtmlList, 
            (current, field) => current + $"<li>{field}</li>");
        missingFieldHtmlList += "</ul>";

        // This value always returns false after the OK dialog, so the save is blocked whatever the
        // user clicks. Any other non-None value falls through to the yes/no confirmation below.
        if (signOffWarning.GetValueOrDefault() == RequiredFormSignOffWarning.WaringAndPreventSign)
        {
            await dlgSvc.ShowOkDlg(missingFieldHtmlList, "Confirm", true, ModalDlgSizes.Small);
            return false;
        }

        missingFieldHtmlList += "<div class='mt-1'>Do you wish to proceed?</div>";
        // Only a Yes (DialogResult.Ok) lets the save continue. No or closing the dialog returns
        // false, and InternalProcess then returns null without saving.
        return await dlgSvc.ShowConfirmation(missingFieldHtmlList, true,
            ConfirmLabels.YesNo, "Confirm") == DialogResult.Ok;
    }

    /// <summary>
    /// decides on whether to show the sign button (you should always show an
    /// action button on a screen with a task on it.)
    /// </summary>
    /// <param name="task"></param>
    /// <returns></returns>
    public SignButtonInfo GetSignButtonInfo(TaskFinderViewModel task)
    {
        var info = new SignButtonInfo();
        // With no task, the button is only hidden. The other properties keep their defaults.
        if (task == null)
        {
            info.Visible = false;
            return info;
        }

        // With no sign-off type, the button is a plain check for completion. Otherwise the
        // sign-off icon is used.
        info.IconCSSClass = task.SignOffType == null
            ? "oi oi-check"
            : "hi hi-signoff";
        info.SetCaption(task.SignOffType);
        info.Tooltip = info.Caption;

        // if complete, disable it
        info.Enabled = !task.IsTaskComplete;
        if (!info.Enabled)
        {
            // For a finished task, the tooltip replaces the caption. For example, a sign-off gives
            // "Signed-Off on <date>", a cosign gives "Cosigned on <date>", and a task with no
            // sign-off type gives "Completed". SignOffDate.Value throws if a signed task has no
            // date.
            info.Tooltip = task.SignOffType.HasValue
                 ? $"{(task.SignOffType == SignOffType.SignOff ? "Signed-Off" : "Cosigned")} on " +
                      $"{task.SignOffDate.Value}"
                 : "Completed";
        }

        return info;
    }

    /// <summary>
    /// gets the most relevant sign off info for a certain task type & certain source object.
    /// In iDravivel, and for awhile in PA, sign off buttons have been delivered with ODS
    /// objects, and then they went off to call out to the server/get the right task,
    /// whether it existed or not.  Now we're uniquely using sign off buttons on pages
    /// that were designed to have them.  We don't have task info for the object on the page
    /// after processing, so we must look it up ourselves and tell the sign off button what
    /// to do.
    /// </summary>
    /// <param name="taskType"></param>
    /// <param name="objectId"></param>
    /// <returns></returns>
    public async Task<SignButtonInfo> GetSignButtonInfo(TaskType taskType, int objectId)
    {
        // A null result, meaning no task for this object, gives a hidden button through the
        // overload above.
        var res = await taskFinderViewRepo.GetNextTaskToBeCompletedOrLast(
            taskType, objectId);
        return GetSignButtonInfo(res.Result);
    }

    /// <summary>
    /// Pops up a the task editor with some necessary info already filled in.
    /// This is how tasks are manually created from sources.
    /// </summary>
    /// <param name="sourceObject"></param>
    /// <param name="patientId"></param>
    /// <returns></returns>
    public async Task<List<TaskModel>> CreateTaskFromSourceObject(EntityModelBase sourceObject,
      int? patientId)
    {
        var taskType = TaskTypeFromSourceObject(sourceObject);

        return await CreateTaskFromSourceObject(sourceObject, patientId, taskType);
    }

    /// <summary>
    /// Pops up a the task editor with some necessary info already filled in.
    /// This is how tasks are manually created from sources.
    /// </summary>
    /// <param name="sourceObject"></param>
    /// <param name="patientId"></param>
    /// <returns></returns>
    public async Task<List<TaskModel>> CreateTaskFromSourceObject(EntityModelBase sourceObject,
        int? patientId, TaskType taskType)
    {
        // UniqueNumber is the value stored as LinkedObjectId. .Value throws if the source object
        // has no number.
        return await CreateTaskFromSourceObject(sourceObject.UniqueNumber.Value, patientId, taskType);
    }

    /// <summary>
    /// Pops up a the task editor with some necessary info already filled in.
    /// This is how tasks are manually created from sources.
    /// It intentionally avoids the TaskModel but does the same thing.
    /// </summary>
    /// <param name="uniqueId"></param>
    /// <param name="patientId"></param>
    /// <param name="taskType"></param>
    /// <returns></returns>
    public async Task<List<TaskModel>> CreateTaskFromSourceObject(int uniqueId,
       int? patientId, TaskType taskType)
    {
        // give the model to the dlg
        var ntModel = new NewTaskModel();

        ntModel.TaskType = taskType;
        ntModel.LinkedObjectId = uniqueId;
        ntModel.PatientId = patientId;

        var dlgParams = new Dictionary<string, object>
        {
            { "NTModel", ntModel }
        };

        var res = await dlgSvc.ShowDlg<CreateTaskDlg, List<TaskModel>>("Task Editor", dlgParams,
            ModalDlgSizes.Large);

        // The toast counts the tasks. For example, 3 tasks give "3 Tasks Assigned" and 1 gives
        // "Task Assigned". A null or empty result means the dialog was cancelled, so no toast is
        // shown and no event is raised.
        if (res?.Any() == true)
        {
            string message = res.Count > 1 ? $"{res.Count} Tasks Assigned" : "Task Assigned";
            messageSvc.ShowSuccess(message, "Success");
            if (TaskProcessed != null)
                await TaskProcessed();
        }

        return res;
    }

    public async Task<List<TaskModel>> CreateTask()
    {
        // give the model to the dlg
        var ntModel = new NewTaskModel();
        var dlgParams = new Dictionary<string, object>
        {
            { "NTModel", ntModel }
        };

        var res = await dlgSvc.ShowDlg<CreateTaskDlg, List<TaskModel>>("Task Editor", dlgParams,
            ModalDlgSizes.Large);

        // Same rule as the source-object path: a toast and the event only when at least one task
        // came back.
        if (res?.Any() == true)
        {
            string message = res.Count > 1 ? $"{res.Count} Tasks Assigned" : "Task Assigned";
            messageSvc.ShowSuccess(message, "Success");
            if (TaskProcessed != null)
                await TaskProcessed();
        }

        return res;
    }

    /// <summary>
    /// shows the tasks associated with the given object
    /// </summary>
    /// <param name="taskType"></param>
    /// <param name="associatedObjectID"></param>
    /// <returns></returns>
    public async Task ShowAssociatedTasks(TaskType taskType, int? associatedObjectID)
    {
        var dlgParams = new Dictionary<string, object>
        {
            { "TaskType", taskType },
            { "SourceObjectId", associatedObjectID }
        };
        
       await dlgSvc.ShowDlg<AssignedTaskListDlg>(
            $"Associated {taskType.GetEnumDescription()} Tasks", dlgParams, ModalDlgSizes.Large);
    }

    /// <summary>
    /// Gets the right task type for a source object based on the model type.
    /// </summary>
    /// <param name="sourceObject"></param>
    /// <returns></returns>
    public static TaskType TaskTypeFromSourceObject(EntityModelBase sourceObject)
    {
        // A null source object throws ArgumentException. Each test is an "is" check, so a subclass
        // matches its base type, and the first match in this order wins.
        if (sourceObject == null)
            throw new ArgumentException("sourceObject cannot be null.");
        if (sourceObject is LabModel)
            return TaskType.Lab;
        if (sourceObject is RadiologyModel)
            return TaskType.Radiology;
        if (sourceObject is PatientModel)
            return TaskType.Patient;
        if (sourceObject is ReferralOutboundModel)
            return TaskType.ReferralOutbound;
        if (sourceObject is PatientImageModel)
            return TaskType.ImageIndexing;
        if (sourceObject is EncounterModel)
            return TaskType.Encounter;
        if (sourceObject is ProcedureModel)
            return TaskType.Procedure;
        if (sourceObject is ImmunizationModel)
            return TaskType.Immunization;
        if (sourceObject is ReferralInboundModel) // cannot create them yet but...
            return TaskType.ReferralInbound;
        if (sourceObject is MedicationModel)
            return TaskType.Medication;
        if (sourceObject is MedicationFillModel)
            return TaskType.MedicationRefill;
        if (sourceObject is LabResultModel) // always on a lab page if created this way
            return TaskType.LabResult;

        // Any model type not listed here throws, so a new source kind needs its own branch.
        throw new Exception($"No Task Type found for Type {sourceObject.GetType()}");
    }

    /// <summary>
    /// Perhaps obviously, it gets the source/linked object id from the task id.
    /// </summary>
    /// <param name="task"></param>
    /// <returns></returns>
    /// <exception cref="DravivelException"></exception>
    public static int? SourceObjectIdFromTask(TaskModel task)
    {
        if (task.TaskType == null)
            throw new DravivelException("Linked object finder not specified.");
        // A null type and an unlisted type both throw the same exception. The returned id can
        // still be null if the matching field is not set.
        switch (task.TaskType.Value)
        {
            case TaskType.Patient:
                return task.PatientId;
            case TaskType.ImageIndexing:
                return task.PatientImageId;
            case TaskType.Encounter:
                return task.EncounterId;
            case TaskType.Procedure:
                return task.ProcedureId;
            case TaskType.Lab:
                return task.LabId;
            case TaskType.LabResult:
                return task.LabResultId;
            case TaskType.Immunization:
                return task.ImmunizationId;
            case TaskType.Radiology:
                return task.RadiologyId;
            case TaskType.ReferralOutbound:
                return task.ReferralOutboundId;
            case TaskType.ReferralInbound:
                return task.ReferralInboundId;
            // All three medication kinds link through MedicationId, so they cannot be told apart
            // by their id alone.
            case TaskType.Medication:
            case TaskType.MedicationRefill:
            case TaskType.MedicationRenewal:
                return task.MedicationId;
            case TaskType.PatientForm:
                return task.PatientFormId;
            case TaskType.TreatmentPlan:
                return task.TreatmentPlanId;
            default:
                throw new DravivelException("Linked object finder not specified.");
        }
    }

    /// <summary>
    /// Finds a potential linked object (source object) for a task based
    /// on its type and the current patient.
    /// </summary>
    /// <param name="task"></param>
    /// <param name="patientId"></param>
    /// <returns>True if user chose something, False if they hit cancel.</returns>
    /// <exception cref="DravivelException"></exception>
    public async Task<bool> SetLinkedObject(TaskModel task, int? patientId)
    {
        int? linkid = null;

        // Old link info is cleared first. A cancelled finder therefore returns false with the task
        // left unlinked, not with its previous link.
        task.ClearLinkedObjectInfo();

        // With no patient, no finder is shown and linkid stays null, so the method returns true
        // with the task unlinked. An unlisted type throws only when a patient id is given.
        if (patientId != null)
            switch (task.TaskType)
            {
                // A Patient task links to the patient itself. No finder is shown and no id field
                // is set here.
                case TaskType.Patient:
                    // Well, this is the linked object
                    linkid = patientId;
                    break;
                case TaskType.ImageIndexing:
                    {
                        var pirm = await finderDlgSvc.ShowImageFinderDlg(patientId.Value);
                        if (pirm == null) return false;

                        task.PatientImageId = pirm.PatientImageId;
                        linkid = task.PatientImageId;
                        break;
                    }
                case TaskType.Encounter:
                    {
                        var efvm = await finderDlgSvc.ShowEncounterFinderDlg(patientId.Value);
                        // Multi-select finders return a list, and only the first selected item is
                        // linked. An empty list is treated the same as a cancel.
                        if (efvm == null || !efvm.Any()) return false;

                        task.EncounterId = efvm.First().EncounterId;
                        linkid = task.EncounterId;
                        break;
                    }
                case TaskType.Procedure:
                    {
                        var value = await finderDlgSvc.ShowProcedureFinderDlg(patientId.Value);
                        if (value == null) return false;

                        task.ProcedureId = value.ProcedureId;
                        linkid = task.ProcedureId;
                        break;
                    }
                case TaskType.Lab:
                    {
                        var value = await finderDlgSvc.ShowLabFinderDlg(patientId.Value);
                        if (value == null || !value.Any()) return false;

                        task.LabId = value.First().LabId;
                        linkid = task.LabId;
                        break;
                    }
                case TaskType.LabResult:
                    {
                        var value = await finderDlgSvc.ShowLabResultFinderDlg(patientId.Value);
                        if(value == null) return false;

                        task.LabResultId = value.LabResultId;
                        linkid = task.LabResultId;
                        break;
                    }
                case TaskType.Radiology:
                    {
                        var value = await finderDlgSvc.ShowRadiologyFinderDlg(patientId.Value);
                        if (value == null || !value.Any()) return false;

                        task.RadiologyId = value.First().RadiologyId;
                        linkid = task.RadiologyId;
                        break;
                    }
                case TaskType.ReferralOutbound:
                    {
                        var value = await finderDlgSvc.ShowReferralOutboundFinderDlg(patientId.Value);
                        if (value == null) return false;

                        task.ReferralOutboundId = value.ReferralOutboundId;
                        linkid = task.ReferralOutboundId;
                        break;
                    }
                case TaskType.ReferralInbound:
                    {
                        var value = await finderDlgSvc.ShowReferralInboundFinderDlg(patientId.Value);
                        if (value == null) return false;

                        task.ReferralInboundId = value.ReferralInboundId;
                        linkid = task.ReferralInboundId;
                        break;
                    }
                case TaskType.Medication:
                case TaskType.MedicationRefill:
                case TaskType.MedicationRenewal:
                    {
                        var value = await finderDlgSvc.ShowMedicationFinderDlg(patientId.Value);
                        if (value == null || !value.Any()) return false;

                        task.MedicationId = value.First().MedicationId;
                        linkid = task.MedicationId;
                        break;
                    }
                default:
                    throw new DravivelException("Linked object finder not specified.");
            }

        // move linked object info data to task
        if (linkid != null)
        {
            // Details are filled only when the lookup succeeds. A failure still returns true, with
            // the id set but no details.
            var repRes = await taskRepo.GetLinkedObjectDetails(task.TaskType.Value, linkid.Value);

            if (repRes.Success)
                task.LinkedObjectDetails = repRes.Result.Value;
        }

        return true;
    }
}
