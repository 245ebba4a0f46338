/*
 * Reads an optional task id from the current page URL when the component initializes and records
 * that parameters have been set, giving derived patient workplace pages the injected state service
 * and navigation manager.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.Primitives;
using Microsoft.AspNetCore.WebUtilities;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Code.PatientWorkPlace;
using System;

namespace TorsaNia.UI.Pages.Patient
{
    // This is a layer between the component and its base for direct DI access
    public class PatientWorkPlaceComponentBase : PhsComponentBase
    {
        protected bool ParametersSet { get; private set; }
        protected int? TaskId { get; set; }

        [Inject] public PatientWorkPlaceStateSvc PatientWorkPlaceStateSvc { get; set; }
        [Inject] public NavigationManager NavManager { get; set; }

        protected override void OnInitialized()
        {
            var queryParams = QueryHelpers.ParseQuery(NavManager.ToAbsoluteUri(NavManager.Uri).Query);
            if (queryParams.TryGetValue(UrlMgr.TaskQueryKey, out var taskId))
            {
                // The query value is cast to a string and parsed with Convert.ToInt32, so a
                // non-numeric value throws; when the key is absent, TaskId stays null.
                TaskId = Convert.ToInt32((string)taskId);
            }
        }

        protected override void OnParametersSet()
        {
            ParametersSet = true;
        }
    }
}
