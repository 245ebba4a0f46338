/*
 * Serves the screens for renewal request tasks. Get checks the task's type and the user's right to
 * process it, then loads the renewal and its interface task. It renders the stored payload as
 * sanitized HTML, parses the same payload into an RxRenewalRequestMessage, and returns both
 * together with the prior authorization. DeleteEncounter removes the renewal's encounter and
 * resets the renewal to NotStarted in one transaction. Deny validates the model and delegates to
 * the deny process. GetPatient and MatchPatient share GetRenewalAndMessage, which returns either
 * an error response or the renewal with its parsed message. MatchPatient also locks the task
 * before it writes the patient onto both task and renewal.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Interfaces.NCPDP2017071;
using Microsoft.Extensions.Logging;
using TorsaNia.Common.BLL.Encounter;
using TorsaNia.Common.BLL.Encounter.Medication;
using TorsaNia.Common.BLL.Medication.DradaRa;
using TorsaNia.Web.Models.Medication.DradaRa;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util.ResponseError;
using TorsaNia.Web.Util.Task;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Medication;

public class DradaRaRenewalController : ApiController
{
    private readonly TorsaNia.Common.BLL.Encounter.Charting.IChartNoteSanitizer sanitizer;
    private readonly TaskEditHelper taskEditHelper;
    private readonly IEncounterService encounterService;
    private readonly DradaraFollowUpProcessorAdapter followUpProcessor;
    private readonly IEntityFinder finder;
    private readonly IHTTPResponseMaker responseMaker;
    private readonly Microsoft.Extensions.Logging.ILogger<DradaRaRenewalController> logger;
    private readonly DradaRaRenewalMsgBuilderEdifact msgBuilder;
    private readonly SelveMex.Common.BLL.User.DravivelUserBLL currentUser;
    private readonly TorsaNia.Common.BLL.Medication.DradaRa.DradaRaRenewalDenyProcess denyProcess;
    private readonly TorsaNia.Web.Util.ResponseError.ResponseErrorAdapter responseErrorAdapter;
    private readonly SelveMex.Common.BLL.Access.IAccessCheck accessCheck;
    private readonly SelveMex.Common.BLL.ITransFactory transFactory;

    public DradaRaRenewalController(IEntityFinder finder, IHTTPResponseMaker responseMaker,
        TorsaNia.Common.BLL.Encounter.Charting.IChartNoteSanitizer sanitizer,
        Microsoft.Extensions.Logging.ILogger<DradaRaRenewalController> logger,
        DradaRaRenewalMsgBuilderEdifact msgBuilder, 
        [CurrentUser] SelveMex.Common.BLL.User.DravivelUserBLL currentUser,
        DradaRaRenewalDenyProcess denyProcess, ResponseErrorAdapter responseErrorAdapter,
        SelveMex.Common.BLL.Access.IAccessCheck accessCheck, SelveMex.Common.BLL.ITransFactory transFactory,
        TaskEditHelper taskEditHelper, IEncounterService encounterService,
        DradaraFollowUpProcessorAdapter followUpProcessor)
    {
        this.finder = finder;
        this.responseMaker = responseMaker;
        this.logger = logger;
        this.msgBuilder = msgBuilder;
        this.currentUser = currentUser;
        this.denyProcess = denyProcess;
        this.responseErrorAdapter = responseErrorAdapter;
        this.accessCheck = accessCheck;
        this.transFactory = transFactory;
        this.sanitizer = sanitizer;
        this.taskEditHelper = taskEditHelper;
        this.encounterService = encounterService;
        this.followUpProcessor = followUpProcessor;
    }

    [HttpGet]
    public HttpResponseMessage Get(int id)
    {
        var task = finder.SafeLoad<TaskBLL>(id);
        // A task of any other type gets the same 404 as a missing task.
        if (task == null || task.TaskType != TaskType.DradaraRenewal)
            return responseMaker.CreateNotFoundResponse<TaskBLL>(Request, id);

        // A task that exists but cannot be processed by the current user gets a 403.
        if (!task.UserCanProcess(currentUser))
            return responseMaker.CreateForbiddenResponse<TaskBLL>(Request, id);

        // A renewal task is expected to carry a renewal ID; Value throws if it is null.
        var renewal = finder.SafeLoad<SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL>(task.DradaraRenewalId.Value);
        if (renewal == null)
            return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL>(Request, task.DradaraRenewalId.Value);

        // This loads through the base interface task type. A missing interface task is logged by
        // the renewal's UniqueNumber and reported to the caller as a 400 with a generic message,
        // not a 404.
        var iftask = finder.SafeLoad<SelveMex.Common.BLL.InterfaceTaskBLLBase>(renewal.InterfaceTaskId.Value);
        if (iftask == null)
        {
            logger.LogError($"Could not find interface task for renewal with id {renewal.UniqueNumber}.");
            return responseMaker.CreateBadRequestResponse(Request, "Error processing your renewal.  If this continues, please contact support.");
        }

        // The same payload is used twice. It is rendered to HTML by the message builder and passed
        // through the sanitizer before going into the model, and it is parsed into a message
        // object on the next line.
        var html = sanitizer.Sanitize(msgBuilder.GenerateMessage(iftask.Payload));
        var message = RxRenewalRequestMessage.FromXMLMessage(iftask.Payload);
        // The prior authorization comes from args built from both the renewal and the parsed
        // message.
        var args = new SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalArgsV2(renewal, message);
        var priorAuth = args.PriorAuth;

        var model = new DradaRaRenewalModel(renewal, message, html, priorAuth);

        return responseMaker.CreateOkResponse(Request, model);
    }

    [HttpPut]
    [Route("api/DradaRaRenewal/{renewalId:int}/DeleteEncounter")]
    public HttpResponseMessage DeleteEncounter([FromUri] int renewalId)
    {
        var renewal = finder.SafeLoad<SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL>(renewalId);
        if (renewal == null)
            return responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL>(Request, renewalId);

        // Deleting the encounter and resetting the renewal share one transaction. When
        // DeleteEncounter reports an error, the method returns before Commit, so neither change is
        // committed.
        using (var trans = transFactory.CreateTrans())
        {
            // EncounterId.Value throws if the renewal has no encounter.
            var response = encounterService.DeleteEncounter(trans, renewal.EncounterId.Value, currentUser);
            if (response.HasError)
                return responseErrorAdapter.ToResponseMessage(Request, response.Error);

            // These four fields are cleared together so the renewal starts over from NotStarted
            // with no encounter and no recorded multistep progress.
            renewal.EncounterId = null;
            renewal.LastCompletedStep = null;
            renewal.Multistep = null;
            renewal.Status = SelveMex.Common.BLL.DradaraRenewalStatus.NotStarted;
            // The reset renewal is saved in the same transaction in which the encounter was
            // deleted.
            renewal.Save(trans);
            trans.Commit();
        }

        // The cast gives the null a type, so the call binds to an overload that takes a body.
        return responseMaker.CreateOkResponse(Request, (object)null);
    }

    [HttpPut]
    [Route("api/DradaRaRenewal/deny")]
    public HttpResponseMessage Deny(DenyModel model)
    {
        // When validation fails, the model itself is sent back as the body of the 400.
        if (!model.Validate())
            return responseMaker.CreateBadRequestResponse(Request, model);

        // DradaraRenewalId.Value is read only after Validate has passed.
        var response = denyProcess.Deny(
            model.DradaraRenewalId.Value, 
            model.DenialReasonVTwo, 
            model.DenialNote);

        return response.HasError
            ? responseErrorAdapter.ToResponseMessage(Request, response.Error)
            : responseMaker.CreateOkResponse(Request);
    }

    [HttpGet]
    [Route("api/DradaRaRenewal/{renewalId:int}/Patient")]
    public HttpResponseMessage GetPatient(int renewalId)
    {
        // When error is non-null, both renewal and message are null and must not be used.
        var (error, renewal, message) = GetRenewalAndMessage(renewalId);
        if (error != null)
            return error; // Return 404, or 403

        // Having no matching patient is not an error here. It returns 204, which the caller can
        // tell apart from the 404 for a missing renewal.
        var matchedPatient = renewal.FindPatientByOrder(message);
        if (matchedPatient == null)
            return responseMaker.CreateNoContentResponse(Request);

        return responseMaker.CreateOkResponse(Request, new PatientModel(matchedPatient));
    }

    [HttpPut]
    [Route("api/DradaRaRenewal/{taskId:int}/MatchPatient/{patientId:int}")]
    public HttpResponseMessage MatchPatient([FromUri] int taskId, [FromUri] int patientId)
    {
        var task = finder.SafeLoad<TaskBLL>(taskId);
        if (task == null || task.TaskType != TaskType.DradaraRenewal)
            return responseMaker.CreateNotFoundResponse<TaskBLL>(Request, taskId);

        // Editing rights are checked with taskEditHelper.CanEdit, while Get uses
        // task.UserCanProcess.
        if (!taskEditHelper.CanEdit(task, currentUser))
            return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this task.");

        if (task.TaskType != TaskType.DradaraRenewal)
            return responseMaker.CreateBadRequestResponse(Request, "Task is not a DradaRa Renewal task.");

        // The renewal is found through the task's own renewal ID, not through any ID the caller
        // supplied.
        var (error, renewal, message) = GetRenewalAndMessage(task.DradaraRenewalId.Value);
        if (error != null)
            return error; // Return 404, or 403

        using (var trans = transFactory.CreateTrans())
        {
            // If the lock is not acquired, an edit-conflict response is returned before anything
            // is saved. Otherwise the task is registered in the transaction's locked objects.
            var lockResult = task.LockAndReport();
            if (!lockResult.AcquiredLock)
                return responseMaker.CreateEditConflictResponse(Request, task, lockResult);
            trans.LockedObjects.Add(task);

            // The task and the renewal both receive the new patient ID. Match then runs against
            // the parsed message, and both saves are committed together.
            task.PatientId = patientId;
            task.Save(trans);

            renewal.PatientId = patientId;
            renewal.Match(message);
            renewal.Save(trans);

            trans.Commit();
        }

        return responseMaker.CreateOkResponse(Request);
    }

    [HttpGet]
    [Route("api/DradaRaRenewal/{renewalId:int}/CanProcess")]
    public HttpResponseMessage CanProcess(int renewalId)
    {
        // An error from the follow-up processor becomes an error response through the response
        // error adapter.
        var response = followUpProcessor.CanProcess(currentUser, renewalId);
        if (response.HasError)
            return responseErrorAdapter.ToResponseMessage(Request, response.Error);

        // HasError is already known to be false at this point, so the body is always true.
        return responseMaker.CreateOkResponse(Request, !response.HasError);
    }

    /// <summary>
    /// This serves as the shared load step for GetPatient and MatchPatient. It returns a 404 or 403
    /// in the first slot, or the renewal and its parsed request message with a null error.
    /// </summary>
    private (HttpResponseMessage error, SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL renewal, RxRenewalRequestMessage message) GetRenewalAndMessage(int renewalId)
    {
        var renewal = finder.SafeLoad<SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL>(renewalId);
        if (renewal == null)
            return (responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL>(Request, renewalId), null, null);
        // The restricted-access check runs only when the renewal already has a patient. A renewal
        // with no patient yet skips it.
        if (renewal.PatientId != null && !accessCheck.RestrictedCheck(renewal.PatientId.Value, currentUser.DravivelUserId.Value))
            return (responseMaker.CreateForbiddenResponse<SelveMex.Common.BLL.Medication.Dradara.DradaraRenewalBLL>(Request, renewalId), null, null);

        // This loads the concrete InterfaceTaskBLL type and parses its payload the same way Get
        // does.
        var iftask = finder.SafeLoad<SelveMex.Common.BLL.Interfaces.InterfaceTaskBLL>(renewal.InterfaceTaskId.Value);
        var message = RxRenewalRequestMessage.FromXMLMessage(iftask.Payload);
        return (null, renewal, message);
    }
}
