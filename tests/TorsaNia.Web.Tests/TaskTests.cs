using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Task;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Job 22, tasks: a task made, opened, completed and deleted; the task list of what is assigned to the user.</summary>
    public class TaskTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void ATask_IsMadeOpenedCompletedAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                var (status, made) = api.Post("api/task", new
                {
                    // A patient task as the task editor sends it: the patient is the record it is about.
                    TaskType = TaskType.Patient, RequiresSignOff = false, SystemGenerated = false, Description = tag,
                    PatientId = patient.PatientId, LinkedObjectId = patient.PatientId, TaskAssignees = new[] { api.User.DravivelUserId },
                });
                Assert.Equal(HttpStatusCode.OK, status);
                int id = (int)made.Single()["taskId"];

                JToken task = api.Get("api/task/" + id).Body;
                Assert.Equal(tag, (string)task["description"]);

                task["status"] = (int)TaskStatus.Complete;
                Assert.Equal(HttpStatusCode.OK, api.Put("api/task", new { CurrentTask = task, FollowUpTasks = new object[0] }).Status);
                Assert.Equal(TaskStatus.Complete, TestData.Finder.Load<TaskBLL>(id).Status);

                Assert.Equal(HttpStatusCode.OK, api.Delete("api/task/delete/" + id).Status);
                Assert.Null(TestData.Finder.SafeLoad<TaskBLL>(id));
            }
        }

        [Fact]
        public void TheTaskList_ShowsTheOpenTasksAssignedToTheUser()
        {
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                TaskBLL task = TestData.Factory.Create<TaskBLL>();
                task.TaskType = TaskType.General;
                task.Status = TaskStatus.New;
                task.Description = tag;
                task.RequiresSignOff = false;
                task.SystemGenerated = false;
                task.CreatedByUserId = api.User.DravivelUserId;
                TaskDravivelUserBLL assignee = TestData.Factory.Create<TaskDravivelUserBLL>();
                assignee.DravivelUserId = api.User.DravivelUserId;
                task.AllTaskAssignees.Add(assignee);
                task.Save();

                JToken listed = api.Get("api/TaskFinderView/Search?SearchType=" + (int)TaskFinderSearchType.AssignedToMe + "&Page=1").Body;
                Assert.Equal(task.TaskId, (int)listed.Single()["taskId"]);

                task.Status = TaskStatus.Complete;
                task.Save();
                Assert.Empty(api.Get("api/TaskFinderView/Search?SearchType=" + (int)TaskFinderSearchType.AssignedToMe + "&Page=1").Body);
            }
        }

        [Fact]
        public void AGeneralTask_IsMade()
        {
            using (var api = new WebApiHost())
            {
                var (status, _) = api.Post("api/task", new { TaskType = TaskType.General, RequiresSignOff = false, SystemGenerated = false, Description = tag, TaskAssignees = new[] { api.User.DravivelUserId } });
                Assert.Equal(HttpStatusCode.OK, status);
            }
        }

        [Fact]
        public void ATaskForNoOne_Is400()
        {
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/task", new { TaskType = TaskType.PatientAlerts, RequiresSignOff = false, SystemGenerated = false, Description = tag });

                Assert.Equal(HttpStatusCode.BadRequest, status);
                Assert.Equal("A task must be assigned to at least one user.", (string)body["otherErrors"].Single());
            }
        }
    }
}
