/*
 * Draws the scheduling workplace's day or week grid by hand as an HTML table. It reads everything
 * shown from the workplace service: the selected view and date, user resources, schedules,
 * holidays and appointments. Slot types, appointment types and display preferences are loaded once
 * at initialization, and nothing is drawn until the preferences arrive. Each render builds the
 * column list once, then RenderCell asks SchedulingUIHelper for a cell's classes and each
 * appointment's attributes. Clicks go back through SchedulingWPSvc to change view or date, or
 * through PatApptSvc to book or edit. The DataChanged subscription made at start is removed in
 * Dispose.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Syncfusion.Blazor.Schedule;
using TorsaNia.UI.Code.Appointments;
using TorsaNia.UI.Code.BaseComponent;
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Scheduling;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Pages.Scheduling;

/// <summary>
/// The scheduling workplace's schedule: the days of the selected view in rows of TimeScale
/// minutes, a column per selected provider or resource (dates first when GroupByDate). A cell takes
/// its schedule slot's colour and lists the appointments starting in it; clicking a cell books a
/// new appointment there, clicking an appointment opens it.
/// </summary>
public class Schedule : CyvirenComponentBase, IDisposable
{
    [Inject] ISchedulingWPSvc SchedulingWPSvc { get; set; }
    [Inject] PatApptSvc PatApptSvc { get; set; }
    [Inject] ICachedLookupRepo LookupRepo { get; set; }
    [Inject] ICachedPrefRepo PrefRepo { get; set; }

    [Parameter] public SchedulingTimeScale TimeScale { get; set; } = SchedulingTimeScale.Fifteen;
    [Parameter] public bool GroupByDate { get; set; }

    List<SlotTypeModel> slotTypes = new();
    List<AppointmentTypeModel> apptTypes = new();
    PrefDictionary prefs;

    protected override async Task OnInitializedAsync()
    {
        // The workplace re-renders on DataChanged, but this component's parameters are plain
        // values that do not change with the data, so it listens itself.
        SchedulingWPSvc.DataChanged += DataChanged;
        // A lookup call that returns no result leaves an empty list, so cell and colour code never
        // sees null.
        slotTypes = (await LookupRepo.FullModel<SlotTypeModel>(true)).Result ?? new();
        apptTypes = (await LookupRepo.FullModel<AppointmentTypeModel>(true)).Result ?? new();
        // prefs stays null until this completes, and that null is the render guard below.
        prefs = (await PrefRepo.GetMany(PrefName.DisplaySlotWithReservedApptColor, PrefName.ReservedAppointmentDisplayType,
            PrefName.PreventOverbookColor, PrefName.OverbookColor, PrefName.BumpedApptColor)).Result;
    }

    /// <summary>
    /// The event can be raised outside the renderer's context, so the re-render is marshalled
    /// through InvokeAsync.
    /// </summary>
    Task DataChanged() => InvokeAsync(StateHasChanged);

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        // The first render, made while initialization is still awaiting, produces no output.
        if (prefs == null)
            return;
        var range = DateRangeBuilder.GetRange((ViewRange)SchedulingWPSvc.SelectedView, SchedulingWPSvc.SelectedDate);
        // Days are inclusive of both ends. For a Monday-to-Friday range the difference is 4 days,
        // so 5 dates are built.
        var days = Enumerable.Range(0, (range.EndDate - range.StartDate).Days + 1).Select(d => range.StartDate.AddDays(d)).ToList();
        var resources = SchedulingWPSvc.SelectedUserResources;
        // With resources A, B and two days: GroupByDate gives (d1,A),(d1,B),(d2,A),(d2,B);
        // otherwise it gives (d1,A),(d2,A),(d1,B),(d2,B).
        var columns = GroupByDate
            ? days.SelectMany(d => resources.Select(r => (Day: d, Resource: r))).ToList()
            : resources.SelectMany(r => days.Select(d => (Day: d, Resource: r))).ToList();

        // Emits one background rule per distinct colour across slot and appointment types, named
        // colorScheme_ plus the colour's integer value, so a cell class of that name picks up the
        // colour.
        builder.AddMarkupContent(0, "<style>.schedule td { cursor: pointer; min-width: 8rem; } .schedule td.unallocated { background: #eee; } "
            + string.Join(" ", slotTypes.Select(x => x.Color).Concat(apptTypes.Select(x => x.Color)).Where(c => c.HasValue).Distinct()
                .Select(c => $".schedule td.colorScheme_{c} {{ background: {ColorHelper.ConvertToHex(System.Drawing.Color.FromArgb(c.Value))}; }}"))
            + "</style>");
        // One element in the workplace's grid row, the day bar above the scrolling table.
        builder.OpenElement(60, "div");
        builder.AddAttribute(61, "class", "d-flex flex-column h-100");
        builder.OpenElement(1, "div");
        builder.AddAttribute(2, "class", "d-flex align-items-center gap-1 my-1");
        // Day moves one day; Week and Work Week both move seven.
        var step = SchedulingWPSvc.SelectedView == View.Day ? 1 : 7;
        // The arrows and Today keep the current view and change only the date.
        NavButton(builder, "<", SchedulingWPSvc.SelectedView, range.StartDate.AddDays(-step), false);
        NavButton(builder, "Today", SchedulingWPSvc.SelectedView, DateTime.Today, false);
        NavButton(builder, ">", SchedulingWPSvc.SelectedView, range.StartDate.AddDays(step), false);
        builder.OpenElement(3, "span");
        builder.AddAttribute(4, "class", "mx-2 fw-bold");
        // A single day shows the long date; a range shows both short dates.
        builder.AddContent(5, range.StartDate == range.EndDate ? $"{range.StartDate:D}" : $"{range.StartDate:d} - {range.EndDate:d}");
        builder.CloseElement();
        // The view buttons keep the selected date and change only the view.
        NavButton(builder, "Day", View.Day, SchedulingWPSvc.SelectedDate, true);
        NavButton(builder, "Week", View.Week, SchedulingWPSvc.SelectedDate, true);
        NavButton(builder, "Work Week", View.WorkWeek, SchedulingWPSvc.SelectedDate, true);
        builder.CloseElement();

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "schedule overflow-auto flex-grow-1");
        builder.OpenElement(8, "table");
        builder.AddAttribute(9, "class", "table table-sm table-bordered");
        builder.OpenElement(10, "thead");
        builder.OpenElement(11, "tr");
        builder.AddMarkupContent(12, "<th></th>");
        foreach (var (day, resource) in columns)
        {
            builder.OpenElement(13, "th");
            builder.AddContent(14, resource.DisplayName);
            builder.AddMarkupContent(15, "<br />");
            builder.AddContent(16, day.ToString("ddd MM/dd"));
            var holiday = SchedulingWPSvc.HolidaysInRange.FirstOrDefault(h => h.HolidayDate?.Date == day);
            // string.Join treats a null holiday name as empty, and Trim drops the stray space. A
            // day with neither a holiday nor a note gets no note element.
            var note = string.Join(" ", holiday?.Name, SchedulingUIHelper.GetDayNote(day, resource, SchedulingWPSvc.Schedules)).Trim();
            if (note.Length > 0)
            {
                builder.OpenElement(17, "div");
                builder.AddAttribute(18, "class", "small fw-normal");
                builder.AddContent(19, note);
                builder.CloseElement();
            }
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(20, "tbody");
        // Each row spans this many minutes; with 30 the loop makes 48 rows, starting at 0:00
        // through 23:30.
        var minutes = (int)TimeScale;
        for (var t = 0; t < 24 * 60; t += minutes)
        {
            builder.OpenElement(21, "tr");
            builder.OpenElement(22, "th");
            // Only the time of day is shown, so Today serves purely as a base for formatting.
            builder.AddContent(23, DateTime.Today.AddMinutes(t).ToShortTimeString());
            builder.CloseElement();
            foreach (var (day, resource) in columns)
                RenderCell(builder, day.AddMinutes(t), resource, minutes);
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Only a view button whose view matches the selected one is Primary. The click uses the view
    /// and date captured at render time.
    /// </summary>
    void NavButton(RenderTreeBuilder builder, string text, View view, DateTime date, bool isViewButton)
    {
        builder.OpenComponent<DxButton>(30);
        builder.AddComponentParameter(31, "Text", text);
        builder.AddComponentParameter(32, "RenderStyle", isViewButton && view == SchedulingWPSvc.SelectedView ? ButtonRenderStyle.Primary : ButtonRenderStyle.Secondary);
        builder.AddComponentParameter(33, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, () => SchedulingWPSvc.SetViewAndDate(view, date)));
        builder.CloseComponent();
    }

    /// <summary>
    /// Fills one table cell for a resource at a row's start time. The helper sets the cell's CSS
    /// classes, and the slot comes from that resource's schedule for the same day.
    /// </summary>
    void RenderCell(RenderTreeBuilder builder, DateTime time, UserResourceDivAccessViewModel resource, int minutes)
    {
        var schedules = SchedulingWPSvc.Schedules;
        var cell = new RenderCellEventArgs { Date = time };
        SchedulingUIHelper.OnRenderCell(cell, resource, schedules, slotTypes, apptTypes, prefs.GetBoolPref(PrefName.DisplaySlotWithReservedApptColor));
        var slot = schedules.FirstOrDefault(s => s.Day == time.Date && s.DivisionAccessId == resource.DivisionAccessId)?
            .Slots.FirstOrDefault(s => s.SlotNumber == time.ToSlotNumber());
        // An appointment is listed only in the row where it starts, and in every column whose
        // resource it names.
        var appts = SchedulingWPSvc.Appointments.Where(a => a.StartDate >= time && a.StartDate < time.AddMinutes(minutes)
            && a.DivisionAccessIds.Contains(resource.DivisionAccessId)).ToList();

        builder.OpenElement(40, "td");
        builder.AddAttribute(41, "class", string.Join(" ", cell.CssClasses));
        // A cell with no schedule has no slot type, so nothing stops booking into it.
        builder.AddAttribute(42, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PatApptSvc.AddNew(time, resource,
            slot?.AppointmentTypeId, slotTypes.FirstOrDefault(x => x.SlotTypeId == slot?.SlotTypeId)?.Schedulable ?? slot == null)));
        // Reserved-appointment text is shown only when the cell is empty and its slot reserves an
        // appointment type.
        if (!appts.Any() && slot?.AppointmentTypeId != null)
        {
            builder.OpenElement(43, "span");
            builder.AddAttribute(44, "class", "small text-muted");
            builder.AddContent(45, SchedulingUIHelper.GetReservedAppointmentText(time, prefs.GetEnumPref<ReservedAppointmentDisplayType>(PrefName.ReservedAppointmentDisplayType),
                resource, schedules, apptTypes));
            builder.CloseElement();
        }
        foreach (var appt in appts)
        {
            var rendered = new EventRenderedArgs<AppointmentSchedulingModel> { Data = appt };
            // Unset colour preferences fall back to the default Color value.
            SchedulingUIHelper.OnEventRendered(rendered, schedules, resource.DivisionAccessId, prefs.GetBoolPref(PrefName.PreventOverbookColor),
                prefs.GetColorPref(PrefName.OverbookColor).GetValueOrDefault(), prefs.GetColorPref(PrefName.BumpedApptColor).GetValueOrDefault());
            builder.OpenElement(46, "div");
            builder.AddAttribute(47, "class", "appt rounded px-1 mb-1");
            builder.AddMultipleAttributes(48, rendered.Attributes);
            builder.AddAttribute(49, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, () => PatApptSvc.DoEdit(appt.AppointmentId.Value)));
            // Without this, clicking an appointment would also run the cell's handler and start a
            // new booking.
            builder.AddEventStopPropagationAttribute(50, "onclick", true);
            builder.AddContent(51, SchedulingUIHelper.BuildApptDisplayText(appt, apptTypes));
            builder.CloseElement();
        }
        builder.CloseElement();
    }

    /// <summary>
    /// Removes the handler, so the service stops calling StateHasChanged on a component no longer
    /// rendered.
    /// </summary>
    public void Dispose()
    {
        SchedulingWPSvc.DataChanged -= DataChanged;
    }
}
