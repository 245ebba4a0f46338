// Stand-in for the framework's task services: the task finder's searches, the tags a user may use, new
// tasks of a type, the text telling what a task is about, and the types a user works with.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.Task
{
    public class TaskFinderViewSvc : ViewSvcBase<TaskFinderView>
    {
        private readonly DravivelUserBLL currentUser;

        public TaskFinderViewSvc([ConnectionString] string connectionString, [CurrentUser] DravivelUserBLL currentUser) : base(connectionString)
        {
            this.currentUser = currentUser;
        }

        public TaskFinderView SafeLoad(int taskId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("TASK_ID", taskId);
            return Search("", preds).FirstOrDefault();
        }

        /// <summary>
        /// The tasks assigned to the current user (and to the users the user is a proxy for, unless
        /// ExcludeProxyTasks) or assigned by the user, matching the other criteria given.
        /// </summary>
        public IEnumerable<TaskFinderView> Search(TaskFinderSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("TASK_TYPE", (int?)args.Type);
            preds.AddPredicate("TASK_TAG_ID", args.TaskTagId);
            preds.AddPredicate("CRITICALITY", (int?)args.Criticality);
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            AddRange(preds, "CREATE_DATE", args.CreateDateFrom, args.CreateDateTo);
            AddRange(preds, "DUE_DATE", args.DueDateFrom, args.DueDateTo);
            switch (args.Status ?? TaskSearchStatus.AllExceptComplete)
            {
                case TaskSearchStatus.AllExceptComplete:
                    preds.AddPredicate("STATUS", (int)TaskStatus.Complete, Operator.NotEqual);
                    break;
                case TaskSearchStatus.New:
                    preds.AddPredicate("STATUS", (int)TaskStatus.New);
                    break;
                case TaskSearchStatus.InProgress:
                    preds.AddPredicate("STATUS", (int)TaskStatus.InProgress);
                    break;
                case TaskSearchStatus.Reviewed:
                    preds.AddPredicate("STATUS", (int)TaskStatus.Reviewed);
                    break;
                case TaskSearchStatus.Complete:
                    preds.AddPredicate("STATUS", (int)TaskStatus.Complete);
                    break;
            }
            int me = currentUser.DravivelUserId.Value;
            if (args.SearchType == TaskFinderSearchType.AssignedByMe)
            {
                preds.AddPredicate("CREATED_BY_USER_ID", me);
            }
            else if (args.SearchType == TaskFinderSearchType.AssignedToMe)
            {
                var assignees = new List<int> { me };
                if (!args.ExcludeProxyTasks && args.Type != null)
                    using (var trans = new TransBLL(ConnectionString))
                        assignees = currentUser.GetMeAndMyProxyFors(trans, args.Type.Value).Select(u => u.DravivelUserId.Value).ToList();
                var assigned = new SearchHelper();
                assigned.AddPredicate("DRAVIVEL_USER_ID", assignees, Operator.In);
                List<int> taskIds = Search<TaskDravivelUserBLL>("", assigned).Select(a => a.TaskId.Value).Distinct().ToList();
                preds.AddPredicate("TASK_ID", taskIds, Operator.In);
            }
            if (args.AssigningUserIds != null && args.AssigningUserIds.Count > 0)
                preds.AddPredicate("CREATED_BY_USER_ID", args.AssigningUserIds, Operator.In);
            return Search("CREATE_DATE DESC, TASK_ID", preds);
        }

        private static void AddRange(SearchHelper preds, string field, DateTime? from, DateTime? to)
        {
            if (from != null)
                preds.AddPredicate(field, from.Value.Date, Operator.GreaterThanEqual);
            if (to != null)
                preds.AddPredicate(field, to.Value.Date.AddDays(1), Operator.LessThan);
        }

        /// <summary>The tasks of the type about one record, in the order they were made.</summary>
        public List<TaskFinderView> FindTasksForObject(TaskType taskType, int objectId)
        {
            string field = TaskBLL.LinkedObjectField(taskType);
            if (field == null)
                return new List<TaskFinderView>();
            var linked = new SearchHelper();
            linked.AddPredicate("TASK_TYPE", (int)taskType);
            linked.AddPredicate(field, objectId);
            List<int> ids = Search<TaskBLL>("TASK_ID", linked).Select(t => t.TaskId.Value).ToList();
            var preds = new SearchHelper();
            preds.AddPredicate("TASK_ID", ids, Operator.In);
            return Search("TASK_ID", preds);
        }

        /// <summary>The current user may delete the tasks he made by hand.</summary>
        public bool CanDelete(bool? systemGenerated, int? createdByUserId)
        {
            return systemGenerated != true && createdByUserId == currentUser.DravivelUserId;
        }

        /// <summary>The rows of the view, each telling whether the current user may delete its task (CanDelete).</summary>
        private new List<TaskFinderView> Search(string sortExpression, SearchHelper preds, PagingArg paging = null)
        {
            List<TaskFinderView> rows = base.Search(sortExpression, preds, paging);
            rows.ForEach(r => r.CanDelete = CanDelete(r.SystemGenerated, r.CreatedByUserId));
            return rows;
        }
    }

    public class TaskFinderSvc : ViewSvcBase<TaskTagBLL>
    {
        public TaskFinderSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>
        /// The active tags of the type the user may use: those kept to no division, and those kept to
        /// a division the user may work in.
        /// </summary>
        public List<TaskTagBLL> GetAccessibleTags(TransBLL trans, TaskType taskType, int dravivelUserId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("TASK_TYPE", (int)taskType);
            preds.AddPredicate("ACTIVE", true);
            DravivelUserBLL user = EntityBase.Search<DravivelUserBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.Equal, dravivelUserId) }).Single();
            List<int> divisions = user.AccessibleDivisionIds(trans);
            return Search(trans, "TAG", preds).Where(tag =>
            {
                List<TaskTagDivisionBLL> tagDivisions = EntityBase.Search<TaskTagDivisionBLL>(trans, "", new[] { new Predicate("TASK_TAG_ID", Operator.Equal, tag.TaskTagId) });
                return tagDivisions.Count == 0 || tagDivisions.Any(d => divisions.Contains(d.DivisionId.GetValueOrDefault()));
            }).ToList();
        }
    }

    /// <summary>Makes the new task the screens start from: of the type, about the record, for the patient.</summary>
    public class TaskFactory
    {
        private readonly IEntityFactory factory;
        private readonly DravivelUserBLL currentUser;

        public TaskFactory(IEntityFactory factory, [CurrentUser] DravivelUserBLL currentUser)
        {
            this.factory = factory;
            this.currentUser = currentUser;
        }

        public TaskBLL GetNewTask(TaskType? taskType, int? linkedObjectId, int? patientId)
        {
            TaskBLL task = factory.Create<TaskBLL>();
            task.TaskType = taskType ?? TaskType.General;
            task.Status = TaskStatus.New;
            task.Criticality = TaskCriticality.Medium;
            task.RequiresSignOff = false;
            task.SystemGenerated = false;
            task.CreatedByUserId = currentUser.DravivelUserId;
            task.PatientId = patientId;
            task.LinkedObjectId = linkedObjectId;
            return task;
        }
    }

    /// <summary>The text telling what a task is about: the record it is linked to, and the patient.</summary>
    public class LinkedObjectDescriptionHelper
    {
        private readonly IEntityFinder finder;

        public LinkedObjectDescriptionHelper(IEntityFinder finder)
        {
            this.finder = finder;
        }

        public string GetDescription(TaskBLL task)
        {
            return Describe(task.TaskType, task.LinkedObjectId, task.PatientId);
        }

        public string GetDescriptionForUnsavedTask(TaskType taskType, int linkedObjectId)
        {
            return Describe(taskType, linkedObjectId, null);
        }

        private string Describe(TaskType? taskType, int? linkedObjectId, int? patientId)
        {
            var parts = new List<string>();
            if (taskType != null && linkedObjectId != null && TaskBLL.LinkedObjectField(taskType.Value) != null)
            {
                string what = EnumDescConverter.GetEnumDescription(taskType.Value);
                DateTime? date = null;
                if (TaskBLL.LinkedObjectField(taskType.Value) == "ENCOUNTER_ID")
                {
                    EncounterBLL enc = finder.SafeLoad<EncounterBLL>(linkedObjectId.Value);
                    date = enc?.EncounterDate;
                    patientId = patientId ?? enc?.PatientId;
                }
                parts.Add(what + " " + linkedObjectId + (date == null ? "" : " of " + date.Value.ToShortDateString()));
            }
            if (patientId != null)
            {
                PatientBLL patient = finder.SafeLoad<PatientBLL>(patientId.Value);
                if (patient != null)
                    parts.Add("Patient: " + patient.DisplayName);
            }
            return string.Join(", ", parts);
        }
    }

    public static class TaskHelper
    {
        /// <summary>The types of the tasks the task list works with.</summary>
        public static List<TaskType> WorkingTaskTypes()
        {
            return Enum.GetValues(typeof(TaskType)).Cast<TaskType>().Where(t => t <= TaskType.PrivateNote).Distinct().ToList();
        }

        /// <summary>The types a follow-up of a task of the type may have: its own type, or a general task.</summary>
        public static List<TaskType> AllowableFollowupTypes(TaskType taskType)
        {
            return new[] { taskType, TaskType.General }.Distinct().ToList();
        }

        /// <summary>
        /// The types of task the user may make: general and group tasks, and the types about a
        /// patient's records when the user may see patient information.
        /// </summary>
        public static List<TaskType> GetCreatableTaskTypes(IPrefMgr prefMgr)
        {
            var general = new List<TaskType> { TaskType.General, TaskType.GroupTask };
            if (prefMgr.FetchPrefValue(PrefName.DOES_USER_HAVE_ACCESS_TO_PATIENT_INFO) as bool? != true)
                return general;
            return general.Concat(Enum.GetValues(typeof(TaskType)).Cast<TaskType>().Except(general)).Distinct().ToList();
        }
    }
}
