/*
 * Serves two read-only lists: the completion tags configured on a task tag, and the follow-up task
 * types allowed for a task type. Each completion tag becomes a model through NewModel, which loads
 * the spawned task tag to add its tag name and task type description.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared.Util;
using TorsaNia.Web.Models.Task;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Task
{
	public class TaskTagCompletionTagController : ApiEntityControllerBase<TaskTagCompletionTagBLL, TaskTagCompletionTagModel>
	{
		public TaskTagCompletionTagController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper,
			IHTTPResponseMaker responseMaker)
			: base(finder, entityFactory, saveHelper, responseMaker)
		{
		}

		[HttpGet]
		[Route("api/TaskTagCompletionTag/list/{taskTagId:int}")]
		public HttpResponseMessage List(int taskTagId)
		{
			var taskTag = finder.SafeLoad<TaskTagBLL>(taskTagId);
			if (taskTag == null)
				return responseMaker.CreateNotFoundResponse(Request, "Couldn't find TaskTagBLL with that id");
			// Each completion tag passes through NewModel, which costs one extra task tag load per
			// item.
			return responseMaker.CreateOkResponse(Request, taskTag.AllCompletionTaskTags.Select(NewModel));
		}

		[HttpGet]
		[Route("api/TaskTagCompletionTag/AllowableFollowupTypes/{taskType:int}")]
		public HttpResponseMessage ListAllowableFollowupTypes(int taskType)
		{
			// The route integer is cast directly to TaskType, and TaskHelper decides which
			// follow-up types it allows.
			return responseMaker.CreateOkResponse(Request, TaskHelper.AllowableFollowupTypes((TaskType)taskType));
		}

		protected override TaskTagCompletionTagModel NewModel(TaskTagCompletionTagBLL entity)
		{
			// SpawnedTaskTagId must be set and refer to an existing tag, because Tag and TaskType
			// are read from the loaded object.
			var taskTag = finder.SafeLoad<TaskTagBLL>(entity.SpawnedTaskTagId.Value);
			return new TaskTagCompletionTagModel(entity)
			{
				TaskTagName = taskTag.Tag,
				TaskTypeName = EnumDescConverter.GetEnumDescription(taskTag.TaskType)
			};
		}
	}
}
