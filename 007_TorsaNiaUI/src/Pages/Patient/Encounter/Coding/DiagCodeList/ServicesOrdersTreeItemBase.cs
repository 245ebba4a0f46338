/*
 * Shared base for the encounter services-and-orders tree rows; it holds the injected preference
 * repository, the task service and the cascaded encounter service. Derived items call
 * SetupDeletePref and SetupCreateTaskPref during initialization to fill CanDelete and
 * CanCreateTask. They send edits and deletes through DoAction and use CreateTask and ViewTasks for
 * their task menus.
 */
using Microsoft.AspNetCore.Components;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Encounter;
using TorsaNia.UI.Code.Tasks;
using System.Threading.Tasks;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding.DiagCodeList
{
    public class ServicesOrdersTreeItemBase : PhsComponentBase
    {
        [Inject]
        protected ICachedPrefRepo PrefRepo { get; set; }

        [Inject]
        protected TaskSvc TaskSvc { get; set; }

        [Parameter]
        public EventCallback OnSuccess { get; set; }

        [CascadingParameter]
        protected IEncounterSvc EncounterSvc { get; set; }
        /// <summary>
        /// Holds the dictionary from the most recent SetupDeletePref call; each call replaces it.
        /// </summary>
        protected PrefDictionary Prefs { get; set; }

        protected bool CanDelete { get; set; }

        protected bool DataSet = false;

        protected bool CanCreateTask { get; set; }

        protected async Task DoAction(CommandBase command)
        {
            // OnSuccess is raised only for a Success status; any other status returns without
            // notifying the parent.
            if (await EncounterSvc.ProcessCommand(command) == Code.Encounter.Commands.EncounterCommandResultStatus.Success) await OnSuccess.InvokeAsync();
        }

        protected async Task SetupDeletePref(PrefName pref)
        {
            var prefResult = await PrefRepo.Get(pref);
            Prefs = prefResult.Result;
            CanDelete = Prefs.GetAccessPref(pref);
        }

        protected async Task SetupCreateTaskPref(TaskType type)
        {
            CanCreateTask = await TaskSvc.CanCreateType(type);
        }
        
        protected async Task CreateTask(int? sourceId, TaskType sourceType)
        {
            // sourceId must have a value, while the patient id is passed on as a nullable.
            await TaskSvc.CreateTaskFromSourceObject(sourceId.Value, EncounterSvc.Encounter.PatientId, sourceType);
        }

        protected async Task ViewTasks(int? sourceId, TaskType sourceType)
        {
            await TaskSvc.ShowAssociatedTasks(sourceType, sourceId);
        }
    }
}
