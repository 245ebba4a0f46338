/*
 * Exercises the task endpoints of the in-memory Web API against the test database. Tests create
 * records either through the API or directly with TestData's factory, then check both the JSON
 * answers and the rows reloaded through TestData.Finder. Each test opens its own WebApiHost in a
 * using block, so the server and kernel are disposed when the test ends. Descriptions and tag
 * names carry the per-instance tag, so searches and lists match only this test's rows.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Task;
using SelveMex.Common.Shared;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Tasks: a task made, opened, completed and deleted; the task list of what is assigned to the user.</summary>
    public class TaskTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh tag of its own.
        /// </summary>
        private readonly string tag = TestData.Tag();

        [Fact]
        public void ATask_IsMadeOpenedCompletedAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The POST answers with a JSON array of the created tasks.
                var (status, made) = api.Post("api/task", new
                {
                    // A patient task as the task editor sends it: the patient is the record it is about.
                    TaskType = TaskType.Patient, RequiresSignOff = false, SystemGenerated = false, Description = tag,
                    PatientId = patient.PatientId, LinkedObjectId = patient.PatientId, TaskAssignees = new[] { api.User.DravivelUserId },
                });
                Assert.Equal(HttpStatusCode.OK, status);
                // Single throws unless the array holds exactly one task, so an extra or missing
                // task fails the test here.
                int id = (int)made.Single()["taskId"];

                JToken task = api.Get("api/task/" + id).Body;
                Assert.Equal(tag, (string)task["description"]);

                // Only the status is changed on the JSON exactly as fetched, so the PUT sends
                // every other field back unchanged; the enum goes as its integer value.
                task["status"] = (int)TaskStatus.Complete;
                // An empty FollowUpTasks array sends the completion with no follow-up tasks.
                Assert.Equal(HttpStatusCode.OK, api.Put("api/task", new { CurrentTask = task, FollowUpTasks = new object[0] }).Status);
                // The completion is checked in the database, since the PUT's body is not examined.
                Assert.Equal(TaskStatus.Complete, TestData.Finder.Load<TaskBLL>(id).Status);

                Assert.Equal(HttpStatusCode.OK, api.Delete("api/task/delete/" + id).Status);
                // SafeLoad answering null is what shows the row is gone after the delete.
                Assert.Null(TestData.Finder.SafeLoad<TaskBLL>(id));
            }
        }

        [Fact]
        public void CompletingATaggedTask_MakesItsTagsFollowUps_ButNotOneLeftOut()
        {
            // One parent tag to put on the task, and two tags that completing it may spawn; the
            // suffixes keep the three names distinct.
            TaskTagBLL parentTag = Tag(tag), call = Tag(tag + "c"), letter = Tag(tag + "l");
            // Each pair links a spawned tag to the parent tag: the call tag as required, the
            // letter tag as optional.
            foreach (var (spawned, required) in new[] { (call, true), (letter, false) })
            {
                TaskTagCompletionTagBLL followUp = TestData.Factory.Create<TaskTagCompletionTagBLL>();
                followUp.TaskTagId = parentTag.TaskTagId;
                followUp.SpawnedTaskTagId = spawned.TaskTagId;
                followUp.Required = required;
                followUp.Save();
            }
            using (var api = new WebApiHost())
            {
                // The task carries the parent tag and is assigned to the signed-in user; its id is
                // read from the single element of the answer array.
                int id = (int)api.Post("api/task", new
                {
                    TaskType = TaskType.General, TaskTagId = parentTag.TaskTagId, RequiresSignOff = false, SystemGenerated = false,
                    Description = tag, TaskAssignees = new[] { api.User.DravivelUserId },
                }).Body.Single()["taskId"];

                // The follow-ups the sign-off dialog walks through: one per follow-up tag, the optional one left out there.
                var followUps = (JArray)api.Get("api/task/followuptasks/" + id).Body;
                // The order matters: the required follow-up comes first and the optional one
                // second, so followUps[1] below is the letter tag's entry.
                Assert.Equal(new[] { true, false }, followUps.Select(f => (bool)f["required"]));
                // Each follow-up gets the signed-in user as its sole assignee, in the camel-cased
                // shape the API answers with.
                foreach (JToken f in followUps)
                    f["taskAssignees"] = new JArray(new JObject { ["dravivelUserId"] = api.User.DravivelUserId });
                // Only the optional follow-up is marked so that it is not created.
                followUps[1]["doNotCreate"] = true;

                JToken task = api.Get("api/task/" + id).Body;
                task["status"] = (int)TaskStatus.Complete;
                Assert.Equal(HttpStatusCode.OK, api.Put("api/task", new { CurrentTask = task, FollowUpTasks = followUps }).Status);

                // Single over the children found by PARENT_TASK_ID proves exactly one follow-up
                // task was made, so the optional one was skipped.
                TaskBLL made = TestData.Finder.Search<TaskBLL>("", new Predicate("PARENT_TASK_ID", Operator.Equal, id)).Single();
                Assert.Equal(call.TaskTagId, made.TaskTagId);
            }
        }

        /// <summary>
        /// Saves an active, general-type tag under the given name that needs no sign-off, and
        /// returns it so its id can be linked.
        /// </summary>
        private static TaskTagBLL Tag(string name)
        {
            TaskTagBLL taskTag = TestData.Factory.Create<TaskTagBLL>();
            taskTag.Tag = name;
            taskTag.TaskType = TaskType.General;
            taskTag.RequiresSignOff = false;
            taskTag.Active = true;
            taskTag.Save();
            return taskTag;
        }

        [Fact]
        public void TheTaskList_ShowsTheOpenTasksAssignedToTheUser()
        {
            // The tag user is saved first because the host signs in by looking that user name up.
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                // The task is saved straight to the database, with the user as creator and sole
                // assignee, without going through the API.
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

                // AssignedToMe is passed as the enum's integer; only the first page is asked for.
                JToken listed = api.Get("api/TaskFinderView/Search?SearchType=" + (int)TaskFinderSearchType.AssignedToMe + "&Page=1").Body;
                // Single shows the list holds exactly this task for the fresh user.
                Assert.Equal(task.TaskId, (int)listed.Single()["taskId"]);
                // The list's Delete: enabled for the user's own task, asking first only about sign-off and follow-ups.
                Assert.Equal(new[] { true, false }, new[] { (bool)listed.Single()["canDelete"], (bool)listed.Single()["hasFollowUps"] });

                // Completing the task directly in the database must drop it from the list, which
                // shows open tasks only.
                task.Status = TaskStatus.Complete;
                task.Save();
                Assert.Empty(api.Get("api/TaskFinderView/Search?SearchType=" + (int)TaskFinderSearchType.AssignedToMe + "&Page=1").Body);
            }
        }

        [Fact]
        public void ATaskForNoOne_Is400()
        {
            using (var api = new WebApiHost())
            {
                // A PatientAlerts task is posted with no TaskAssignees at all.
                var (status, body) = api.Post("api/task", new { TaskType = TaskType.PatientAlerts, RequiresSignOff = false, SystemGenerated = false, Description = tag });

                Assert.Equal(HttpStatusCode.BadRequest, status);
                // The refusal carries exactly one general error in otherErrors, with this message.
                Assert.Equal("A task must be assigned to at least one user.", (string)body["otherErrors"].Single());
            }
        }
    }
}
