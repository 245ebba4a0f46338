/*
 * Page at /scheduling that lays out a resizable two-pane splitter: the left pane lists selectable
 * user resources, and the right pane shows a toolbar (refresh, time scale, group by date) above a
 * Schedule. All view state is read from ISchedulingWPSvc.Settings, and UI changes are written back
 * through the service's setters. The service's DataChanged event triggers re-renders.
 * Initialization subscribes to that event and awaits the service's Initialize inside
 * ProcessingSvc.ShowAndInvoke; Dispose unsubscribes and shuts the service down. Only the title and
 * styles render while Settings is null.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Controls.Editors;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Scheduling;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using Syncfusion.Blazor.Layouts;
using System.Timers;
using Timer = System.Timers.Timer;

namespace TorsaNia.UI.Pages.Scheduling;

[Route("/scheduling")]
public class SchedulingWorkplace : CyvirenComponentBase, IDisposable
{
    /// <summary>
    /// Holds the settings, selection and selected date that every pane reads, and raises
    /// DataChanged when they change.
    /// </summary>
    [Inject]
    ISchedulingWPSvc SchedulingWPSvc { get; set; }

    [Inject]
    PatApptSvc PatApptSvc { get; set; }

    /// <summary>
    /// Separates "still loading" from "loaded with nothing selected", so the empty-selection alert
    /// does not appear while initialization is still running.
    /// </summary>
    bool initialized = false;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<CyvirenPageTitle>(0);
        builder.AddComponentParameter(1, "Title", "Scheduling");
        builder.CloseComponent();
        // Tab content height is 100% minus the 36px tab strip. The schedule grid gives the toolbar
        // its minimum height and the Schedule the rest; minmax(0, 1fr) lets that row shrink
        // instead of overflowing.
        builder.AddMarkupContent(3, "<style>\r\n    /* set height of tab page content to 100% - the height of the tabs */\r\n    .dxbl-tabs-content-panel {\r\n        height: calc(100% - 36px);\r\n    }\r\n\r\n    .schedule-grid {\r\n        display: grid;\r\n        grid-template-rows: min-content minmax(0, 1fr);\r\n        height: 100%;\r\n    }\r\n</style>");
        // Every pane below reads Settings directly, so the whole splitter is skipped until
        // Settings exists; the null-conditional also tolerates a missing service.
        if (SchedulingWPSvc?.Settings != null)
        {
            builder.OpenComponent<SfSplitter>(4);
            builder.AddComponentParameter(5, "Height", "100%");
            builder.AddComponentParameter(6, "Width", "100%");
            builder.AddComponentParameter(7, "SeparatorSize", 4d);
            // The splitter's own persistence is turned off; pane sizes are kept in Settings
            // instead.
            builder.AddComponentParameter(8, "EnablePersistence", false);
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(splitter =>
            {
                splitter.OpenComponent<SplitterEvents>(10);
                // The save runs once per finished drag, while the SizeChanged callbacks below
                // record sizes as they change.
                splitter.AddComponentParameter(11, "OnResizeStop", EventCallback.Factory.Create<ResizingEventArgs>(this, _ => SchedulingWPSvc.SaveSettings()));
                splitter.CloseComponent();
                splitter.OpenComponent<SplitterPanes>(13);
                splitter.AddAttribute(14, "ChildContent", (RenderFragment)(panes =>
                {
                    panes.OpenComponent<SplitterPane>(15);
                    panes.AddComponentParameter(16, "Max", "40%");
                    panes.AddComponentParameter(17, "Size", SchedulingWPSvc.Settings.LeftPaneSize);
                    // The left size goes through the service setter, while the right pane's
                    // handler assigns Settings.RightPaneSize directly.
                    panes.AddComponentParameter(18, "SizeChanged", EventCallback.Factory.Create<string>(this, size => SchedulingWPSvc.SetLeftPanelSize(size)));
                    panes.AddComponentParameter(19, "Collapsible", true);
                    panes.AddAttribute(20, "ContentTemplate", (RenderFragment)(leftPane =>
                    {
                        leftPane.OpenComponent<DxTabs>(21);
                        leftPane.AddAttribute(22, "ChildContent", (RenderFragment)(tabs =>
                        {
                            tabs.OpenComponent<DxTabPage>(23);
                            tabs.AddComponentParameter(24, "Text", "List Mode");
                            tabs.AddAttribute(25, "ChildContent", (RenderFragment)(tabPage =>
                            {
                                tabPage.OpenComponent<UserResourceSelector>(26);
                                // Passes the current selection as an object list; MaxSelection
                                // caps how many resources can be selected at 10.
                                tabPage.AddComponentParameter(27, "SelectedResources", SchedulingWPSvc.Settings.SelectedDivAccessViewModels.AsObjectList());
                                // Clicking a resource's next available time replaces the selection
                                // and opens a new appointment (see AvailTimeClicked).
                                tabPage.AddComponentParameter(28, "NextAvailTimeClicked", EventCallback.Factory.Create<UserResourceDivAccessViewModel>(this, AvailTimeClicked));
                                tabPage.AddComponentParameter(29, "MaxSelection", (int?)10);
                                tabPage.AddComponentParameter(30, "GridLayout", SchedulingWPSvc.Settings.UserResourceGridLayout);
                                tabPage.CloseComponent();
                            }));
                            tabs.CloseComponent();
                        }));
                        leftPane.CloseComponent();
                    }));
                    panes.CloseComponent();
                    panes.OpenComponent<SplitterPane>(32);
                    panes.AddComponentParameter(33, "Min", "60%");
                    panes.AddComponentParameter(34, "Max", "80%");
                    panes.AddComponentParameter(35, "CssClass", "overflow-hidden");
                    panes.AddComponentParameter(36, "Size", SchedulingWPSvc.Settings.RightPaneSize);
                    panes.AddComponentParameter(37, "SizeChanged", EventCallback.Factory.Create<string>(this, value => SchedulingWPSvc.Settings.RightPaneSize = value));
                    panes.AddAttribute(38, "ContentTemplate", (RenderFragment)(rightPane =>
                    {
                        // Three cases: a non-empty selection shows the toolbar and Schedule; an
                        // empty selection after initialization shows an alert; an empty selection
                        // before initialization renders nothing.
                        if (SchedulingWPSvc.Settings.SelectedDivAccessViewModels.Any())
                        {
                            rightPane.OpenElement(39, "div");
                            rightPane.AddAttribute(40, "class", "schedule-grid");
                            rightPane.OpenComponent<DxToolbar>(41);
                            rightPane.AddComponentParameter(42, "ItemRenderStyleMode", ToolbarRenderStyleMode.Plain);
                            rightPane.AddComponentParameter(43, "SizeMode", (SizeMode?)SizeMode.Medium);
                            rightPane.AddAttribute(44, "Items", (RenderFragment)(items =>
                            {
                                items.OpenComponent<DxToolbarItem>(45);
                                items.AddComponentParameter(46, "Text", "Refresh");
                                items.AddComponentParameter(47, "Tooltip", "Refresh");
                                // The toolbar's click arguments are ignored; Refresh only asks the
                                // service to reload.
                                items.AddComponentParameter(48, "Click", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, Refresh));
                                items.AddComponentParameter(49, "IconCssClass", "oi oi-reload");
                                items.CloseComponent();
                                items.OpenComponent<DxToolbarItem>(51);
                                items.AddComponentParameter(52, "BeginGroup", true);
                                items.AddComponentParameter(53, "Text", "Time Scale");
                                items.AddComponentParameter(54, "Tooltip", "Time Scale");
                                items.AddAttribute(55, "Template", (RenderFragment<IToolbarItemInfo>)(context => item =>
                                {
                                    item.OpenComponent<CyvirenComboEnum<SchedulingTimeScale>>(56);
                                    item.AddComponentParameter(57, "EnumType", typeof(SchedulingTimeScale));
                                    item.AddComponentParameter(58, "Value", SchedulingWPSvc.Settings.TimeScale);
                                    // Changes go through the service setter rather than assigning
                                    // Settings. The Schedule below picks up the new value on the
                                    // next render because it reads the same Settings.
                                    item.AddComponentParameter(59, "ValueChanged", EventCallback.Factory.Create<SchedulingTimeScale>(this, v => SchedulingWPSvc.SetTimeScale(v)));
                                    item.AddComponentParameter(60, "AllowNull", false);
                                    item.CloseComponent();
                                }));
                                items.CloseComponent();
                                items.OpenComponent<DxToolbarItem>(62);
                                items.AddComponentParameter(63, "BeginGroup", true);
                                items.AddComponentParameter(64, "Text", "Group By Date");
                                items.AddComponentParameter(65, "Tooltip", "Group By Date");
                                items.AddAttribute(66, "Template", (RenderFragment<IToolbarItemInfo>)(context => item =>
                                {
                                    item.OpenComponent<CyvirenCheckBox<bool>>(67);
                                    item.AddComponentParameter(68, "Checked", SchedulingWPSvc.Settings.GroupByDate);
                                    // Same pattern as the time scale: the switch shows
                                    // Settings.GroupByDate and writes changes through SetGroupBy.
                                    item.AddComponentParameter(69, "CheckedChanged", EventCallback.Factory.Create<bool>(this, v => SchedulingWPSvc.SetGroupBy(v)));
                                    item.AddComponentParameter(70, "CheckType", CheckType.Switch);
                                    item.AddAttribute(71, "ChildContent", (RenderFragment)(label =>
                                    {
                                        label.AddContent(72, "Group By Date");
                                    }));
                                    item.CloseComponent();
                                }));
                                items.CloseComponent();
                            }));
                            rightPane.CloseComponent();
                            rightPane.OpenComponent<Schedule>(74);
                            // The Schedule is fed from the same Settings fields as the toolbar
                            // editors, so within a single render both always agree.
                            rightPane.AddComponentParameter(75, "TimeScale", SchedulingWPSvc.Settings.TimeScale);
                            rightPane.AddComponentParameter(76, "GroupByDate", SchedulingWPSvc.Settings.GroupByDate);
                            rightPane.CloseComponent();
                            rightPane.CloseElement();
                        }
                        else if (initialized)
                        {
                            rightPane.OpenElement(77, "div");
                            rightPane.AddAttribute(78, "class", "m-2");
                            rightPane.OpenComponent<CyvirenAlert>(79);
                            rightPane.AddComponentParameter(80, "Message", "Please Select at Least 1 Provider or User Resource");
                            rightPane.CloseComponent();
                            rightPane.CloseElement();
                        }
                    }));
                    panes.CloseComponent();
                }));
                splitter.CloseComponent();
            }));
            builder.CloseComponent();
        }
    }

    protected override async Task OnInitializedAsync()
    {
        // The handler is attached before Initialize runs, so changes raised during initialization
        // already trigger a re-render. The initialized flag is set only after Initialize finishes.
        await ProcessingSvc.ShowAndInvoke(async () =>
        {
            SchedulingWPSvc.DataChanged += DataChanged;
            await SchedulingWPSvc.Initialize();
            initialized = true;
        });
    }

    /// <summary>
    /// InvokeAsync runs StateHasChanged on the component's dispatcher, because the event may be
    /// raised from outside it.
    /// </summary>
    Task DataChanged()
    {
        return InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// The selection is first replaced by just the clicked resource, then a new appointment is
    /// added. The time comes from NextAvailApptTime, or SchedulingWPSvc.SelectedDate when the
    /// resource has none.
    /// </summary>
    private async Task AvailTimeClicked(UserResourceDivAccessViewModel resource)
    {
        await SchedulingWPSvc.SetSelectedUserResources(new() { resource });
        await PatApptSvc.AddNew(resource.NextAvailApptTime.GetValueOrDefault(SchedulingWPSvc.SelectedDate), resource);
    }

    Task Refresh()
    {
        return SchedulingWPSvc.RefreshData();
    }

    /// <summary>
    /// Unsubscribing stops the service from re-rendering a disposed page; ShutDown then pairs with
    /// the Initialize call made in OnInitializedAsync.
    /// </summary>
    public void Dispose()
    {
        SchedulingWPSvc.DataChanged -= DataChanged;
        SchedulingWPSvc.ShutDown();
    }
}
