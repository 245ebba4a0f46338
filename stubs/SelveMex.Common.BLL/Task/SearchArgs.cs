// Stand-in for the framework's search arguments of the finders (the task finder).
using System;
using System.Collections.Generic;

namespace SelveMex.Common.BLL.Task
{
    /// <summary>The search of the task finder; a criterion left null is not applied.</summary>
    public class TaskFinderSearchArgs
    {
        public TaskType? Type { get; set; }
        public int? TaskTagId { get; set; }
        public TaskSearchStatus? Status { get; set; }
        public TaskCriticality? Criticality { get; set; }
        public DateTime? CreateDateFrom { get; set; }
        public DateTime? CreateDateTo { get; set; }
        public DateTime? DueDateFrom { get; set; }
        public DateTime? DueDateTo { get; set; }
        public int? PatientId { get; set; }
        public List<int> AssigningUserIds { get; set; }
        public bool ExcludeProxyTasks { get; set; }
        public TaskFinderSearchType SearchType { get; set; }
    }
}
