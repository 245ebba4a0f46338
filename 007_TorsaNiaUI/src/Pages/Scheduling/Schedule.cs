// Missing class written from its caller (SchedulingWorkplace): the schedule pane, rendered plainly.
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Scheduling;

namespace TorsaNia.UI.Pages.Scheduling
{
    public class Schedule : PhsComponentBase
    {
        [Parameter] public SchedulingTimeScale TimeScale { get; set; } = SchedulingTimeScale.Ten;
        [Parameter] public bool GroupByDate { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", GroupByDate ? "schedule schedule-by-date" : "schedule");
            builder.AddAttribute(2, "data-timescale", (int)TimeScale);
            builder.CloseElement();
        }
    }
}
