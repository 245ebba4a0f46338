/*
 * Serves read-only task lookups over HTTP for the task finder: one task by task id, a paged and
 * filtered search, every task tied to an object, and the next open task for an object. Every
 * endpoint gets its tasks from TaskFinderViewSvc. Each task is wrapped in a TaskFinderViewModel
 * together with the result of restrictedAccessCache.CurrentUserCanAccess2 for that task's
 * PatientId, so the access flag is worked out per task. The response maker then builds the HTTP
 * reply. When nothing is found, the reply is a 404 or a 204 with no body.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Task;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Task
{
    [PrefAccess(PrefName.TASKS_MODULE_ACCESS)]
    public class TaskFinderViewController : ApiController
    {
        private readonly TaskFinderViewSvc taskFinderViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;

        public TaskFinderViewController(
            TaskFinderViewSvc taskFinderViewSvc,
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker)
        {
            this.taskFinderViewSvc = taskFinderViewSvc;
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
        }

        /// <summary>
        /// Used for the Task History list so the Id passed is the TaskId not TaskFinderId
        /// </summary>
        [HttpGet]
        [Route("api/TaskFinderView/{taskId:int}")]
        public HttpResponseMessage Get(int taskId)
        {
            var task = taskFinderViewSvc.SafeLoad(taskId);
            if (task == null)
                return responseMaker.CreateNotFoundResponse(Request, $"Could not find Task with Id: {taskId}.");
            return responseMaker.CreateOkResponse(Request, new TaskFinderViewModel(task, restrictedAccessCache.CurrentUserCanAccess2(task.PatientId)));
        }

        [HttpGet]
        [Route("api/TaskFinderView/Search")]
        public HttpResponseMessage Search([FromUri] TorsaNia.Web.Models.Task.TaskFinderSearchArgs searchArgs)
        {
            // Invalid arguments are sent back as the body of the 400 response.
            if (!searchArgs.Validate())
                return responseMaker.CreateBadRequestResponse(Request, searchArgs);

            // Only tasks whose TaskType is in this list survive the search, whatever the search
            // arguments ask for.
            var allowTypes = GetAllowableTypes();
            // Filtering happens before ordering and paging, so each page holds at most 15 allowed
            // tasks. The order is Criticality ascending, then the date part of CreateDate newest
            // first, then PatientDisplayName. Because the time of day is dropped, two tasks from
            // the same day are ordered by name. Page is 1-based: page 1 skips 0, and page 3 skips
            // 30 and returns items 31 to 45.
            var results = taskFinderViewSvc.Search(searchArgs.GetArgs())
                .Where(t => allowTypes.Any(at => at == t.TaskType.Value))
                .Select(t => new TaskFinderViewModel(t, restrictedAccessCache.CurrentUserCanAccess2(t.PatientId)))
                .OrderBy(t => t.Criticality)
                .ThenByDescending(t => DateTimeHelper.JustDate(t.CreateDate))
                .ThenBy(t => t.PatientDisplayName)
                .Skip((searchArgs.Page.Value - 1) * 15)
                .Take(15);
            return responseMaker.CreateOkResponse(Request, results);
        }

        /// <summary>
        /// Builds a new list on every call, and the Where in Search scans it with Any for each
        /// task. Adding a type here lets that type through the Search filter only, since the other
        /// endpoints do no type filtering.
        /// </summary>
        static List<TaskType> GetAllowableTypes()
        {
            return new List<TaskType>
            {
                TaskType.PrescribeMedication,
                TaskType.ReviewLabResult,
                TaskType.AcknowledgeMessage,
                TaskType.ReviewEducation,
                TaskType.PatientInstruction,
                TaskType.ReviewTestResult,
                TaskType.ReviewMedicationHistory,
                TaskType.ReviewAllergyList,
                TaskType.ReviewProblemsList,
                TaskType.PatientAssessment,
                TaskType.ReviewVitalsRecord,
                TaskType.MaintainPayerInformation,
                TaskType.AddressDemographicUpdates,
                TaskType.ReviewPatientSummary,
                // The types the task editor makes.
                TaskType.General, TaskType.Patient, TaskType.Lab, TaskType.LabResult, TaskType.Medication,
                TaskType.MedicationRefill, TaskType.MedicationRenewal, TaskType.Radiology, TaskType.ReferralOutbound,
                TaskType.ReferralInbound, TaskType.ImageIndexing, TaskType.Encounter, TaskType.Procedure,
                TaskType.Immunization, TaskType.PatientForm, TaskType.TreatmentPlan
            };
        }

        [HttpGet]
        [Route("api/TaskFinderView/associatedTasks/{taskType:int}/{objectId:int}")]
        public HttpResponseMessage GetAssociatedTasks(TaskType taskType, int objectId)
        {
            // No type filter or paging here: every task the service returns for the object is
            // mapped, each with its own access check.
            var results = taskFinderViewSvc.FindTasksForObject(taskType, objectId);

            return responseMaker.CreateOkResponse(Request, results.Select(task => new TaskFinderViewModel(task, restrictedAccessCache.CurrentUserCanAccess2(task.PatientId))));
        }

        [HttpGet]
        [Route("api/TaskFinderView/GetNextTaskToBeCompletedOrLast/{taskType:int}/{objectId:int}")]
        public HttpResponseMessage GetNextTaskToBeCompletedOrLast(TaskType taskType, int objectId)
        {
            // The service's order is not relied on below, because both picks reorder by TaskId.
            var allTasksForObjectInCorrectOrder = taskFinderViewSvc.FindTasksForObject(taskType, objectId);

            // Should normally *never* get called as the last task we complete will be the lab.
            // Just a just in case scenario.
            if (!allTasksForObjectInCorrectOrder.Any())
            {
                // A 204 with no body is returned when the object has no tasks at all.
                return responseMaker.CreateNoContentResponse(Request);
            }
            
            // Find the first task for this object that is Not Completed (or super crazy case of no more tasks - fall back to last task in list).
            var nextTaskToComplete = allTasksForObjectInCorrectOrder
                                     .Where(a => a.Status != TaskStatus.COMPLETED)
                                     .OrderBy(a => a.TaskId)
                                     .FirstOrDefault();

            // The lowest TaskId that is not COMPLETED wins; when every task is COMPLETED, the
            // highest TaskId is used instead. Example: tasks 5 (completed), 7 and 9 (open) give 7;
            // if all three are completed, the result is 9.
            if (nextTaskToComplete == null)
            {
                nextTaskToComplete = (allTasksForObjectInCorrectOrder
                                      .OrderByDescending(a => a.TaskId)
                                      .FirstOrDefault());
            }

            if (nextTaskToComplete == null)
            {
                return responseMaker.CreateNoContentResponse(Request);
            }

            return responseMaker.CreateOkResponse(Request, new TaskFinderViewModel(nextTaskToComplete, restrictedAccessCache.CurrentUserCanAccess2(nextTaskToComplete.PatientId)));
        }
    }
}
