/*
 * Supplies the callbacks and text a Syncfusion scheduler view uses: cell CSS classes, day notes,
 * reserved-appointment labels, appointment text and event colors. Most of them look up the
 * ScheduleModel for the day and division access. They then find the 5-minute slot through
 * ToSlotNumber and read its slot type, its reserved appointment type or its booking count.
 */
using TorsaNia.UI.Code.Data.Appointment;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Patient;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using TorsaNia.UI.Code.Data;
using Syncfusion.Blazor.Schedule;

namespace TorsaNia.UI.Code.Scheduling;

public static class SchedulingUIHelper
{
    public static void OnRenderCell(RenderCellEventArgs args, UserResourceDivAccessViewModel div,
    List<ScheduleModel> schedules, List<SlotTypeModel> slotTypes,
    List<AppointmentTypeModel> apptTypes, bool useReservedApptColor)
    {
        args.CssClasses ??= new List<string>();

        var schedule = schedules?
            .FirstOrDefault(s =>
                s.Day == args.Date.Date
                && s.DivisionAccessId == div.DivisionAccessId);
        // A day with no schedule for this division renders as unallocated and gets no color class.
        if (schedule == null)
        {
            args.CssClasses.Add("unallocated");
            return;
        }
        
        var slotNumber = args.Date.ToSlotNumber();

        // First requires a slot with this number to exist. The slot type's color is the default
        // cell color.
        var slotTypeId = schedule.Slots.First(x => x.SlotNumber == slotNumber).SlotTypeId;
        var slotTypeColor = slotTypes.First(x => x.SlotTypeId == slotTypeId).Color;

        var apptTypeId = schedule.Slots.First(x => x.SlotNumber == slotNumber).AppointmentTypeId;
        // A reserved appointment type's color replaces the slot color only when the option is on
        // and the type's color is set, is not Transparent and has a Name other than "0".
        if (useReservedApptColor && apptTypeId != null)
        {
            var appType = apptTypes.FirstOrDefault(x => x.AppointmentTypeId == apptTypeId);
            if (appType != null)
            {
                if (appType.Color != null &&
                    appType.ActualColor != System.Drawing.Color.Transparent)
                {
                    if (appType.ActualColor.Name != "0")
                    {
                        slotTypeColor = appType.Color;
                    }
                }
            }
        }

        args.CssClasses.Add($"colorScheme_{slotTypeColor}");
    }
    
    public static string GetDayNote(DateTime date, UserResourceDivAccessViewModel div, List<ScheduleModel> schedules)
    {
        var schedule = schedules?
            .FirstOrDefault(s =>
                s.Day == date.Date
                && s.DivisionAccessId == div.DivisionAccessId);

        if (schedule == null)
        {
            // A missing schedule gives an empty note rather than null.
            return "";
        }

        return schedule.Note;
    }

    public static string GetReservedAppointmentText(DateTime date, ReservedAppointmentDisplayType? displayType,
    UserResourceDivAccessViewModel div, List<ScheduleModel> schedules, List<AppointmentTypeModel> apptTypes)
    {
        var schedule = schedules?
            .FirstOrDefault(s =>
                s.Day == date.Date
                && s.DivisionAccessId == div.DivisionAccessId);

        if (schedule == null)
        {
            return "";
        }
        
        var slotNumber = date.ToSlotNumber();

        var typeId = schedule.Slots.First(x => x.SlotNumber == slotNumber).AppointmentTypeId;
        var type = apptTypes.FirstOrDefault(x => x.AppointmentTypeId == typeId);
        
        if (type == null)
        {
            return "";
        }

        // Any display type other than CharacterCode, including null, shows the type's full name.
        return displayType == ReservedAppointmentDisplayType.CharacterCode ? type.DisplayCode : type.Name;
    }

    public static string BuildApptDisplayText(AppointmentSchedulingModel appt, List<AppointmentTypeModel> apptTypes)
    {
        // Times use the current culture's short time format, and a missing start or end leaves
        // that side empty.
        var ret =
            $"{appt.StartDate?.ToShortTimeString()}-{appt.EndDate?.ToShortTimeString()} {appt.ApptLabelText}";

        return ret;
    }

    public static void OnEventRendered(
        EventRenderedArgs<AppointmentSchedulingModel> args,
        List<ScheduleModel> schedules,
        int divAccessId,
        bool preventOverbookColor,
        System.Drawing.Color overbookColor,
        System.Drawing.Color bumpedColor)
    {
        var appt = args.Data;

        var bgColor = appt.BackgroundColorHex;
        var textColor = appt.TextColorHex;

        // Bumped status takes precedence over the overbook color. ApptStatus.Value requires a
        // status to be present.
        if (appt.ApptStatus.Value == AppointmentStatus.Bumped)
        {
            bgColor = ColorHelper.ConvertToHex(bumpedColor);
            textColor = ColorHelper.GetForegroundInHex(bumpedColor);
            
        }
        else if (!preventOverbookColor)
        {
            // The overbook check needs a schedule for the appointment's start day and this
            // division; without one, the appointment keeps its own colors.
            var schedule = schedules?.FirstOrDefault(model => model.Day == appt.StartDate.Value.Date &&
                                             model.DivisionAccessId.Value == divAccessId);
            if (schedule != null)
            {
                if (schedule.Slots.RangeHasOverBookedSlot(appt.StartDate.Value, appt.EndDate.Value))
                {
                    bgColor = ColorHelper.ConvertToHex(overbookColor);
                    textColor = ColorHelper.GetForegroundInHex(overbookColor);
                }
            }
        }

        args.Attributes ??= new Dictionary<string, object>();
        // Colors are applied as an inline style on the rendered event.
        args.Attributes.Add("style", $"background: {bgColor}; color: {textColor};");
    }

    //if any of the slots within the range is booked more than once, return true.
    public static bool RangeHasOverBookedSlot(this List<SlotModel> slots, DateTime startDate, DateTime endDate)
    {
        // For example, 09:00 to 09:30 gives start slot 108 and end slot 113, which are the six
        // slots the booking covers.
        var startSlot = SchedulingHelper.GetStartSlotForBooking(startDate);
        var endSlot = SchedulingHelper.GetEndSlotForBooking(endDate);
        var overBookedSlots = slots.Where(slot =>
            slot.SlotNumber >= startSlot && slot.SlotNumber <= endSlot);

        return overBookedSlots.Any(s => s.BookCount > 1);

    }
}
