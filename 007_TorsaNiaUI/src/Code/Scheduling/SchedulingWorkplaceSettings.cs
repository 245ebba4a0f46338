/*
 * Holds a user's scheduling view preferences: the grid layout, the selected division accesses,
 * date grouping, the time scale and the pane sizes. By default it uses the Ten scale and a 20/80
 * split.
 */
using System.Collections.Generic;
using DevExpress.Blazor;
using TorsaNia.UI.Code.Data.User;

namespace TorsaNia.UI.Code.Scheduling
{
    public class SchedulingWorkplaceSettings
    {
        public GridPersistentLayout UserResourceGridLayout { get; set; }
        public List<UserResourceDivAccessViewModel> SelectedDivAccessViewModels { get; set; } = new();
        public bool GroupByDate { get; set; } = false;
        public SchedulingTimeScale TimeScale { get; set; } = SchedulingTimeScale.Ten;
        public string LeftPaneSize { get; set; } = "20%";
        public string RightPaneSize { get; set; } = "80%";
    }
}
