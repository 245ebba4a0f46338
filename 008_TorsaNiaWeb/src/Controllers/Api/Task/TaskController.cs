/*
 * Serves task operations over HTTP: reading a task, building an unsaved task template, creating,
 * editing and signing off, reassigning, validating and deleting. Most actions load a TaskBLL
 * through the finder, gate it with the edit helper, and answer through the response maker. The
 * edit helper's CanProcess either returns a finished error response to send back or null to carry
 * on. Writes run in a TransBLL from the trans factory, either directly or through the save helper.
 * Save also builds follow-up tasks and passes completed encounter-note sign-off tasks to the
 * encounter service inside the same transaction before it commits.
 */
namespace TorsaNia.Web.Controllers.Api.Task
{
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Exceptions;
using SelveMex.Common.Shared.Validation;
using Models;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Web.Models.Task;
    using TorsaNia.Web.Util;
using TorsaNia.Web.Util.Task;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
    using TorsaNia.Web.Util.ResponseError;

    /// <summary>
    /// Every action needs this preference; Delete adds a second PrefAccess requirement on top of
    /// it.
    /// </summary>
    [PrefAccess(PrefName.Network_TaskPage)]
public class TaskController : ApiController
{
    private readonly IEntityFinder finder;
    private readonly IEntityFactory entityFactory;
    private readonly WebApiSaveHelper saveHelper;
    private readonly TaskModelMapper taskMapper;
    /// <summary>
    /// Comes from the CurrentUser attribute. It is the actor in the edit, process and sign-off
    /// checks, and its id is stamped on copied tasks and follow-up models.
    /// </summary>
    private readonly DravivelUserBLL currentUser;
    private readonly ITransFactory transFactory;
    private readonly LinkedObjectDescriptionHelper linkedObjectDescriptionHelper;
    /// <summary>
    /// CanEdit and CanCreateTaskType return a bool, while CanProcess returns either an error
    /// response to send back unchanged or null when the action may go on.
    /// </summary>
    private readonly TaskEditHelper taskEditHelper;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly TaskFinderViewSvc taskFinderSvc;
    private readonly IEncounterService encounterService;
    private readonly ResponseErrorAdapter responseErrorAdapter;
    private readonly NewTaskModelMapper newTaskMapper;
    private readonly UserIdentityConfirmSvc userIdentitySvc;
    private readonly TaskFactory taskFactory;

    public TaskController(
        IEntityFinder finder,
        IEntityFactory entityFactory,
        WebApiSaveHelper saveHelper,
        TaskModelMapper taskMapper,
        [CurrentUser] DravivelUserBLL currentUser,
        ITransFactory transFactory,
        LinkedObjectDescriptionHelper linkedObjectDescriptionHelper,
        TaskEditHelper taskEditHelper,
        IHTTPResponseMaker responseMaker,
        TaskFinderViewSvc taskFinderSvc,
        IEncounterService encounterService,
        ResponseErrorAdapter responseErrorAdapter,
        NewTaskModelMapper newTaskMapper,
        UserIdentityConfirmSvc userIdentitySvc,
        TaskFactory taskFactory)
    {
        this.finder = finder;
        this.entityFactory = entityFactory;
        this.saveHelper = saveHelper;
        this.taskMapper = taskMapper;
        this.currentUser = currentUser;
        this.transFactory = transFactory;
        this.linkedObjectDescriptionHelper = linkedObjectDescriptionHelper;
        this.taskEditHelper = taskEditHelper;
        this.responseMaker = responseMaker;
        this.taskFinderSvc = taskFinderSvc;
        this.encounterService = encounterService;
        this.responseErrorAdapter = responseErrorAdapter;
        this.newTaskMapper = newTaskMapper;
        this.userIdentitySvc = userIdentitySvc;
        this.taskFactory = taskFactory;
    }

    [HttpGet]
    public virtual HttpResponseMessage Get(int id)
    {
        // A null from SafeLoad becomes a not-found response instead of an exception further down.
        TaskBLL task = this.finder.SafeLoad<TaskBLL>(id);
        if (task == null)
        {
            return this.responseMaker.CreateNotFoundResponse<TaskBLL>(this.Request, id);
        }

        // Reading a task still has to pass CanProcess, the same gate the write actions use.
        HttpResponseMessage response = this.taskEditHelper.CanProcess(this.Request, task, this.currentUser);
        if (response != null)
        {
            return response;
        }

        return this.responseMaker.CreateOkResponse(this.Request, this.NewModel(task));
    }

    [HttpGet]
    [Route("api/task/newtask")]
    public HttpResponseMessage GetNewTask([FromUri] NewTaskModel from)
    {
        if (from == null)
        {
            return this.responseMaker.CreateBadRequestResponse(this.Request, "NewTaskModel cannot be null");
        }

        // Nothing here opens a transaction; the built task is only turned into a model for the
        // client.
        TaskBLL task = this.taskFactory.GetNewTask(from.TaskType, from.LinkedObjectId, from.PatientId);
        return this.responseMaker.CreateOkResponse(this.Request, this.NewModel(task));
    }

    [HttpGet]
    [Route("api/task/workingtypes")]
    public HttpResponseMessage GetWorkingTaskTypes()
    {
        return this.responseMaker.CreateOkResponse(this.Request, TaskHelper.WorkingTaskTypes());
    }

    [HttpGet]
    [Route("api/task/nextsigncosign/{taskType:int}/{objectId:int}")]
    public HttpResponseMessage GetNextSignCosignTask(TaskType taskType, int objectId)
    {
        // Picks the oldest open sign-off for the object: only tasks that require sign-off and have
        // no SignOffDate, ordered by CreateDate. A null RequiresSignOff counts as false. For
        // example, with three such tasks where the oldest is already signed, the second-oldest is
        // returned.
        TaskFinderView taskView =
            this.taskFinderSvc.FindTasksForObject(taskType, objectId)
                .Where(a => a.RequiresSignOff.GetValueOrDefault() && !a.SignOffDate.HasValue)
                .OrderBy(a => a.CreateDate)
                .FirstOrDefault();

        // TaskId.Value is read only when a view was found. Both "no open sign-off" and "view found
        // but task not loadable" end in No Content.
        TaskBLL nextTask = taskView == null ? null : this.finder.SafeLoad<TaskBLL>(taskView.TaskId.Value);
        if (nextTask == null)
        {
            return this.responseMaker.CreateNoContentResponse(this.Request);
        }

        // Assignment is checked before CanProcess, so a caller the task is not assigned to gets
        // this specific forbidden message.
        if (!this.taskEditHelper.CanEdit(nextTask, this.currentUser))
        {
            return this.responseMaker.CreateForbiddenResponse(
                this.Request,
                "Cannot process.  Task with Id " + nextTask.TaskId + " is not assigned to you.");
        }

        // The ?? returns the CanProcess error when there is one, and otherwise the task model.
        return this.taskEditHelper.CanProcess(this.Request, nextTask, this.currentUser)
               ?? this.responseMaker.CreateOkResponse(this.Request, this.NewModel(nextTask));
    }

    [HttpPost]
    [CoverageExclude]
    public HttpResponseMessage Post(NewTaskModel model)
    {
        // Both the binder's ModelState and the model's own finder-based Validate must pass before
        // anything is created.
        if (!this.ModelState.IsValid || !model.Validate(this.finder))
        {
            return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
        }

        // Permission is checked per task type before any entity exists.
        if (!this.taskEditHelper.CanCreateTaskType(model.TaskType.Value))
        {
            return this.responseMaker.CreateForbiddenResponse(this.Request, $"You do not have permission to create {model.TaskType} task.");
        }

        var task = this.entityFactory.Create<TaskBLL>();
        this.newTaskMapper.MapToEntity(model, task, this.currentUser);
        // Entity-level rules run after mapping and before the CanProcess check, so an invalid task
        // is rejected with 400 even where access would fail.
        if (!task.Validate())
        {
            return this.responseMaker.CreateBadRequestResponse(this.Request, task, null);
        }

        HttpResponseMessage response = this.taskEditHelper.CanProcess(this.Request, task, this.currentUser);
        if (response != null)
        {
            return response;
        }

        // One task, or one copy per assignee; see CreateTasks.
        var tasks = this.CreateTasks(model.CreateIndividualTasks, task);
        // All tasks are saved in one transaction so they commit together. AcceptChanges is reached
        // only after Commit returns, so an exception from Save or Commit skips it.
        using (TransBLL trans = this.transFactory.CreateTrans())
        {
            tasks.ForEach(t => t.Save(trans));
            trans.Commit();
            tasks.ForEach(t => t.AcceptChanges());
        }

        return this.responseMaker.CreateOkResponse(this.Request, tasks.Select(t => new TaskModel(t, this.linkedObjectDescriptionHelper)));
    }

    /// <summary>
    /// Splits a template into one task per assignee when createIndividual is set, and otherwise
    /// returns the template itself. For example, a template with assignees A, B and C yields three
    /// copies, each with exactly one assignee. With no assignees and createIndividual set, the list
    /// comes back empty.
    /// </summary>
    [NonAction]
    public List<TaskBLL> CreateTasks(bool createIndividual, TaskBLL templateTask)
    {
        var tasks = new List<TaskBLL>();
        if (createIndividual)
        {
            foreach (TaskDravivelUserBLL assignee in templateTask.AllTaskAssignees)
            {
                TaskBLL newTask = TaskBLL.Copy(templateTask, this.entityFactory);
                // Each copy is stamped with the current user as creator, whatever the template
                // holds.
                newTask.CreatedByUserId = this.currentUser.DravivelUserId;
                // The copied assignee list is cleared and a fresh assignee row is added, so each
                // copy belongs to only the user from this loop pass.
                newTask.AllTaskAssignees.Clear();
                TaskDravivelUserBLL user = this.entityFactory.Create<TaskDravivelUserBLL>();
                user.DravivelUserId = assignee.DravivelUserId.Value;
                newTask.AllTaskAssignees.Add(user);

                newTask.PatientId = templateTask.PatientId;
                // Group tasks keep whatever LinkedObjectId the copy produced; every other type
                // takes the template's linked object.
                if (templateTask.TaskType.GetValueOrDefault() != TaskType.GroupTask)
                {
                    newTask.LinkedObjectId = templateTask.LinkedObjectId;
                }

                tasks.Add(newTask);
            }
        }
        else
        {
            tasks.Add(templateTask);
        }

        return tasks;
    }

    [HttpPut]
    public HttpResponseMessage Put(TaskSaveModel model)
    {
        // The posted task's UniqueNumber serves as the id to load. Put only loads the task; all
        // rules live in Save.
        TaskBLL task = this.finder.SafeLoad<TaskBLL>(model.CurrentTask.UniqueNumber.Value);
        if (task == null)
        {
            return this.responseMaker.CreateNotFoundResponse<TaskBLL>(this.Request, model.CurrentTask.UniqueNumber.Value);
        }

        return this.Save(model, task);
    }

    /// <summary>
    /// Order matters: edit access, then model validation, then a check of the posted data against
    /// the loaded entity, then mapping. Tasks already completed may change only LogComment. After
    /// CanProcess, tasks not yet completed get follow-ups and sign-off, and the encounter service
    /// then runs inside one transaction.
    /// </summary>
    protected HttpResponseMessage Save(TaskSaveModel model, TaskBLL currentTask)
    {
        if (!this.taskEditHelper.CanEdit(currentTask, this.currentUser))
        {
            return this.responseMaker.CreateForbiddenResponse(this.Request, "You do not have access to this task.");
        }

        if (!this.ModelState.IsValid || !model.Validate())
        {
            return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
        }

        // Captured before mapping, because MapToEntity can change Status. This records whether the
        // task was already completed before this request.
        bool completed = currentTask.Status == TaskStatus.Completed;
        // A mismatch between the posted task and the loaded entity throws instead of producing a
        // 400 response.
        if (!model.CurrentTask.ValidateAgainstEntity(currentTask))
        {
            // suspicious data structure
            throw new DravivelException("Suspicious Model Arguments");
        }

        this.taskMapper.MapToEntity(model.CurrentTask, currentTask);

        if (completed)
        {
            // For an already-completed task, a request that modifies only LogComment passes.
            // Changing Status or any other property returns 400.
            if (currentTask.ModifiedProperties.Any(p => p != nameof(TaskBLL.LogComment)))
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, "Only note note can be modified.");
            }
        }

        if (!currentTask.Validate())
        {
            return this.responseMaker.CreateBadRequestResponse(this.Request, currentTask, null);
        }

        HttpResponseMessage response = this.taskEditHelper.CanProcess(this.Request, currentTask, this.currentUser);
        if (response != null)
        {
            return response;
        }

        if (completed)
        {
            // An already-completed task is saved through the helper without an explicit
            // transaction. Follow-ups, sign-off and encounter handling are all skipped.
            return this.saveHelper.Save(
                currentTask,
                this.Request,
                new ResponseModelCreator(() => new TaskModel(currentTask, this.linkedObjectDescriptionHelper)));
        }

        // Follow-ups are built from the model for every open task. A single invalid follow-up
        // fails the whole request before anything is saved.
        var followUpTasks = this.taskEditHelper.CreateFollowUps(model, this.entityFactory, this.taskMapper);
        foreach (TaskBLL followUp in followUpTasks)
        {
            if (!followUp.Validate())
            {
                return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
            }
        }

        // Status now reflects the mapped request, so this branch covers a task being completed by
        // this request.
        if (currentTask.Status == TaskStatus.Completed)
        {
            if (currentTask.RequiresSignOff.GetValueOrDefault())
            {
                // Sign-off needs two things: the current user must be allowed to process this
                // sign-off, and the posted credential must confirm their identity.
                if (!currentTask.UserCanProcess(this.currentUser))
                {
                    // The person responding to the request is not authorized to sign off on it.
                    return this.responseMaker.CreateForbiddenResponse(this.Request, "Cannot process.  This sign-off or cosign is not assigned to you.");
                }

                if (!this.userIdentitySvc.ConfirmIdentity(model.Credential, false))
                {
                    // The error message names whatever credential type the identity service
                    // reports.
                    string credentialLabel = this.userIdentitySvc.GetCredentialLabel();

                    // The person responding to the request provided incorrect identification -- PIN, password, etc.
                    var m = "Cannot sign off.  Invalid " + credentialLabel + ".";
                    return this.responseMaker.CreateBadRequestResponse(this.Request, m);
                }

                // SignOff runs only after both checks pass, and before the save, so the sign-off
                // data is saved with the task.
                currentTask.SignOff(model.SignOffComment);
            }
        }

        using (TransBLL trans = this.transFactory.CreateTrans())
        {
            trans.LockedObjects.Add(currentTask);
            HttpResponseMessage responseMessage = this.saveHelper.Save(
                currentTask,
                trans,
                this.Request,
                new ResponseModelCreator(() => new TaskModel(currentTask, this.linkedObjectDescriptionHelper)));

            // Follow-ups are saved only when the task ends up completed. Otherwise they were built
            // and validated but are dropped.
            if (currentTask.Status == TaskStatus.Completed)
            {
                followUpTasks.ForEach(t => t.Save(trans));
            }

            // A non-null result from Process returns before Commit, so Commit is never called for
            // this transaction.
            HttpResponseMessage taskHandledResponse = this.Process(trans, model, currentTask);
            if (taskHandledResponse != null)
            {
                return taskHandledResponse;
            }

            // Commit comes last, so the task, its follow-ups and any encounter handling are
            // committed together.
            trans.Commit();
            return responseMessage;
        }
    }

    /// <summary>
    /// Acts only on completed sign-off tasks of type EncounterNoteProcessing, and returns null for
    /// everything else. It hands the encounter service a note id and row version, either posted by
    /// the client or taken from the encounter's first note. Null means success; otherwise the
    /// encounter error becomes the response.
    /// </summary>
    [NonAction]
    public HttpResponseMessage Process(TransBLL trans, TaskSaveModel model, TaskBLL task)
    {
        if (task.TaskType == TaskType.EncounterNoteProcessing && task.IsSignOffTask)
        {
            if (task.Status == TaskStatus.Completed)
            {
                var handleTaskArg = new HandleTaskArg();
                handleTaskArg.Task = task;
                EncounterResponse eResponse;
                if (model.EncounterNoteId != null)
                {
                    // A note that fails to load gives a null EncounterId through ?., which differs
                    // from the task's encounter id and throws.
                    if (this.finder.SafeLoad<EncounterNoteBLL>(model.EncounterNoteId.Value)?.EncounterId != task.EncounterId)
                    {
                        throw new SuspiciousArgumentsException("Encounter Note EncounterId does not match Task.EncounterId.");
                    }

                    handleTaskArg.EncounterNoteId = model.EncounterNoteId;
                    handleTaskArg.EncounterNoteRowVersion = model.EncounterNoteRowVersion;
                }
                else
                {
                    // With no posted note, the encounter's first note is used; First throws if the
                    // encounter has no notes.
                    EncounterNoteBLL note = this.finder.SafeLoad<EncounterBLL>(task.EncounterId.Value).AllNotes.First();
                    handleTaskArg.EncounterNoteId = note.EncounterNoteId;
                    handleTaskArg.EncounterNoteRowVersion = note.RowVersion;
                }

                eResponse = this.encounterService.HandleTask(trans, handleTaskArg, this.currentUser);

                if (!eResponse.HasError)
                {
                    return null;
                }

                return this.responseErrorAdapter.ToResponseMessage(this.Request, eResponse.Error);
            }
        }

        return null;
    }

    [HttpGet]
    [Route("api/task/followuptasks/{taskId}")]
    public HttpResponseMessage FollowUpTasks(int taskId)
    {
        TaskBLL parentTask = this.finder.SafeLoad<TaskBLL>(taskId);
        if (parentTask == null)
        {
            return this.responseMaker.CreateNotFoundResponse<TaskBLL>(this.Request, taskId);
        }

        HttpResponseMessage response = this.taskEditHelper.CanProcess(this.Request, parentTask, this.currentUser);
        if (response != null)
        {
            return response;
        }

        // The CreatedByUserId of each returned follow-up model is overwritten with the current
        // user's id; the entities are not changed.
        var followUps = parentTask.GetSpawnedTasks()
            .Select(
                task => new TaskModel(task, this.linkedObjectDescriptionHelper)
                {
                    CreatedByUserId = this.currentUser.DravivelUserId
                }).ToList();

        return this.responseMaker.CreateOkResponse(this.Request, followUps);
    }

    [HttpPost]
    [Route("api/task/validatetask")]
    public HttpResponseMessage ValidateTask(TaskModel model)
    {
        if (!this.ModelState.IsValid || !model.Validate())
        {
            return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
        }

        // A throwaway entity used only for mapping, access and validation checks; it is never
        // saved.
        var task = this.entityFactory.Create<TaskBLL>();
        this.taskMapper.MapToEntity(model, task);

        HttpResponseMessage response = this.taskEditHelper.CanProcess(this.Request, task, this.currentUser);
        if (response != null)
        {
            return response;
        }

        if (task.Validate())
        {
            // Success is an OK response with a null body.
            return this.responseMaker.CreateOkResponse(this.Request, (object)null);
        }

        return this.responseMaker.CreateBadRequestResponse(this.Request, task, null);
    }

    [HttpPut]
    [Route("api/task/reassign")]
    public HttpResponseMessage Reassign(ReassignModel model)
    {
        if (!this.ModelState.IsValid || !model.Validate())
        {
            return this.responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);
        }

        var task = this.finder.SafeLoad<TaskBLL>(model.TaskId.Value);
        if (task == null)
        {
            return this.responseMaker.CreateNotFoundResponse<TaskBLL>(this.Request, model.TaskId.Value);
        }

        if (!this.taskEditHelper.CanEdit(task, this.currentUser))
        {
            return this.responseMaker.CreateForbiddenResponse(this.Request, "You do not have access to this task.");
        }

        var mapper = new ReassignTaskMapper(this.entityFactory);
        mapper.Map(model, task);
        // The mapped task is saved by the helper; the creator returns null, so the success body
        // carries no model.
        return this.saveHelper.Save(task, this.Request, new ResponseModelCreator(() => null));
    }

    [HttpGet]
    [Route("api/task/linkedObjectDetails/{taskType}/{linkedObjectId}")]
    public HttpResponseMessage LinkedObjectDetails(TaskType taskType, int linkedObjectId)
    {
        var details = this.linkedObjectDescriptionHelper.GetDescriptionForUnsavedTask(taskType, linkedObjectId);
        return this.responseMaker.CreateOkResponse(this.Request, details);
    }

    [HttpDelete]
    [PrefAccess(PrefName.Network_GroupTask)]
    [Route("api/task/delete/{taskId}")]
    public HttpResponseMessage Delete(int taskId)
    {
        TaskBLL task = this.finder.SafeLoad<TaskBLL>(taskId);
        if (task == null)
        {
            return this.responseMaker.CreateNotFoundResponse<TaskBLL>(this.Request, taskId);
        }

        // Delete checks run in order: the finder service's CanDelete on the system-generated flag
        // and creator, then divisional access, then restricted-patient access.
        if (!this.taskFinderSvc.CanDelete(task.SystemGenerated, task.CreatedByUserId))
        {
            return this.responseMaker.CreateForbiddenResponse<TaskBLL>(this.Request, task.TaskId.Value);
        }

        if (!task.HasDivisionalAccess)
        {
            return this.responseMaker.CreateForbiddenResponse(this.Request, $"You do not have divisional access to this task.  Id: {task.TaskId}.");
        }

        // The restricted-patient check applies only to tasks linked to a patient.
        if (task.PatientId.HasValue)
        {
            if (!this.currentUser.CanAccessRestrictedPatient(task.PatientId.Value))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(this.Request, "You do not have access to this patient.");
            }
        }

        return this.saveHelper.Delete(task, this.Request);
    }

    /// <summary>
    /// Shared by Get, GetNewTask and GetNextSignCosignTask, so they all return the same model
    /// shape.
    /// </summary>
    protected TaskModel NewModel(TaskBLL entity)
    {
        return new TaskModel(entity, this.linkedObjectDescriptionHelper);
    }
}
}
