/*
 * Request body for saving a task: the edited current task, an optional encounter note id and
 * version, a credential and sign-off comment, and any follow-up tasks to save with it.
 */
using System.Collections.Generic;
using SelveMex.Common.BLL.Task;
using EvmeTra.WebAPI.Common.Models;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Models.Task
{
    [TypeScriptCodeGen]
    public class TaskSaveModel : ModelBase
    {

        public TaskSaveModel() {
            // The follow-up list starts empty, so a model built without follow-ups has an empty
            // list rather than null, while CurrentTask stays null until set.
            FollowUpTasks = new List<TaskModel>();
        }

        [PropertyDescription(Label = "Encounter Note Id")]
        public int? EncounterNoteId { get; set; }
        [PropertyDescription(Label = "Encounter Note Row Version")]
        public string EncounterNoteRowVersion { get; set; }
        [TypeScriptCodeGenReference("Task", "./task/task")]
        [PropertyDescription(Label = "Current Task")]
        public TaskModel CurrentTask { get; set; }
        [PropertyDescription(Label = "Credential", Hint = "Either password or PIN")]
        public string Credential { get; set; }
        [PropertyDescription(Label = "Sign Off Comment")]
        public string SignOffComment { get; set; }
        [TypeScriptCodeGenReference("Task", "./task/task")]
        [PropertyDescription(Label = "Follow Up Tasks")]
        public List<TaskModel> FollowUpTasks { get; set; }
    }
}
