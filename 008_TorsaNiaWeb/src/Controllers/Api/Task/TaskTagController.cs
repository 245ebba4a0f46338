/*
 * Web API endpoints that return task tags for a task type, either by plain search or limited to
 * tags the current user can access, and the follow-up tags linked to one tag. Both list endpoints
 * share one rule: when the caller passes a selected tag id that the query did not return, that tag
 * is loaded separately and appended, so it still appears in the response. The follow-up endpoint
 * fetches all spawned tags in one search and pairs each completion link with its spawned tag.
 * Every result is mapped to a web model before the response is built.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Task;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Task
{
    public class TaskTagController : ApiController
    {
        readonly IEntityFinder finder;
        readonly IHTTPResponseMaker responseMaker;
        /// <summary>
        /// Injected through the CurrentUser attribute; only its DravivelUserId is read, in
        /// GetAccessibleByType.
        /// </summary>
        readonly DravivelUserBLL currentUser;
        readonly TaskFinderSvc taskSvc;
        readonly ITransFactory transFactory;

        public TaskTagController(IEntityFinder finder, IHTTPResponseMaker responseMaker, [CurrentUser] DravivelUserBLL currentUser,
                                 TaskFinderSvc taskSvc, ITransFactory transFactory)
        {
            this.finder = finder;
            this.responseMaker = responseMaker;
            this.currentUser = currentUser;
            this.taskSvc = taskSvc;
            this.transFactory = transFactory;
        }

        [Route("api/tasktag/type/{taskType:int}/{activeOnly:bool}/{selectedId:int?}"), HttpGet]
        public HttpResponseMessage GetByType(TaskType taskType, bool activeOnly, int? selectedId = null)
        {
            // TASK_TYPE always filters; ACTIVE is added only when activeOnly is true, so type 2
            // with activeOnly false searches on one predicate.
            var predicates = new List<Predicate>
            {
                new Predicate("TASK_TYPE", Operator.Equals, (int)taskType)
            };
            if (activeOnly)
            {
                predicates.Add(new Predicate("ACTIVE", Operator.Equals, true));
            }
            var models = finder.Search<TaskTagBLL>("TAG", predicates.ToArray());
            // A selected tag missing from the results, such as an inactive one when activeOnly is
            // true, is loaded and appended; a null load adds nothing.
            if (selectedId != null && models.FirstOrDefault(x => x.TaskTagId == selectedId) == null)
            {
                var model = finder.SafeLoad<TaskTagBLL>(selectedId.Value);
                if (model != null)
                {
                    models.Add(model);
                }
            }
            return responseMaker.CreateOkResponse(Request, models.Select(t => new TaskTagModel(t)));
        }

        [Route("api/tasktag/accessible/{taskType:int}/{selectedId:int?}"), HttpGet]
        public HttpResponseMessage GetAccessibleByType(TaskType taskType, int? selectedId = null)
        {
            // The using block disposes the transaction after the lookup and the response are
            // built.
            using (TransBLL tran = transFactory.CreateTrans())
            {
                // Throws if the current user has no DravivelUserId.
                var models = taskSvc.GetAccessibleTags(tran, taskType, currentUser.DravivelUserId.Value);
                if (selectedId != null && models.FirstOrDefault(x => x.TaskTagId == selectedId) == null)
                {
                    // This load is not given tran, so it runs outside the transaction.
                    var model = finder.SafeLoad<TaskTagBLL>(selectedId.Value);
                    if (model != null)
                    {
                        models.Add(model);
                    }
                }
                return responseMaker.CreateOkResponse(Request, models.Select(t => new TaskTagModel(t)));
            }
        }

        [Route("api/tasktag/followup/{taskTagId:int}"), HttpGet]
        public HttpResponseMessage GetFollowupTaskTags(int taskTagId)
        {
            TaskTagBLL taskTag = finder.SafeLoad<TaskTagBLL>(taskTagId);
            if (taskTag is null)
            {
                return responseMaker.CreateNotFoundResponse<TaskTagBLL>(Request, taskTagId);
            }
            var result = new List<TaskTagHelperModel>();
            // With no completion links, an empty list is returned without searching.
            if (taskTag.AllCompletionTaskTags.Count == 0)
            {
                return responseMaker.CreateOkResponse(Request, result);
            }

            // One predicate holding all spawned ids gives a single search; .Value throws if any
            // link has no SpawnedTaskTagId.
            var predicate = new Predicate("TASK_TAG_ID", taskTag.AllCompletionTaskTags.Select(p => (object)p.SpawnedTaskTagId.Value).ToArray());
            var spawnedTags = finder.Search<TaskTagBLL>("", new[] { predicate });

            foreach (var linkObject in taskTag.AllCompletionTaskTags)
            {
                // Each link is paired with its spawned tag by id; if that tag is absent from the
                // search results, First throws.
                var linkModel = new TaskTagHelperModel(linkObject, spawnedTags.First(p => p.TaskTagId == linkObject.SpawnedTaskTagId));
                result.Add(linkModel);
            }

            return responseMaker.CreateOkResponse(Request, result);
        }
    }
}
