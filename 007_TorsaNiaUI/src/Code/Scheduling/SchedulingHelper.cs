/*
 * Converts times of day to 5-minute slot numbers, 0 to 287 per day, and rounds times up to the
 * next 5-minute mark. Booking start and end times map to the first and last slots they cover.
 */
using System;
using SelveMex.Common.Shared.Exceptions;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Scheduling;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Util;
using Syncfusion.Blazor.Schedule;
using System.Web;

namespace TorsaNia.UI.Code.Scheduling;

public static class SchedulingHelper
{
    public static int ToSlotNumber(this DateTime dt)
    {
        // Seconds are truncated: 09:05:40 gives 545 minutes, which is slot 109.
        var totalMinutes = dt.Subtract(dt.Date).TotalMinutes;
        var number = (int) Math.Truncate(totalMinutes);
        if (number % 5 != 0)
        {
            throw new DravivelException("Can only schedule in 5 minute increments.");
        }

        if (number == 0)
        {
            return 0;
        }

        return number/5;
    }

    public static int ToSlotNumberRoundUp(this DateTime dt)
    {
        var totalMinutes = dt.Subtract(dt.Date).TotalMinutes;
        var number = (int) Math.Truncate(totalMinutes);
        // Past 23:55 the time clamps to 1435 minutes, slot 287, instead of rolling into the next
        // day; otherwise 10:02 becomes 10:05, which is slot 121.
        if (number > 1435)
        {
            dt = dt.Date.AddMinutes(1435);
        }
        else if (number % 5 != 0)
        {
            dt = dt.AddMinutes(5 - (number % 5));
        }
        return dt.ToSlotNumber();
    }

    public static int GetStartSlotForBooking(DateTime dt)
    {
        return dt.ToSlotNumber();
    }

    public static int GetEndSlotForBooking(DateTime dt)
    {
        var endSlot = dt.ToSlotNumber() - 1;

        // An end at midnight gives slot -1, which maps to 287, the last slot of the previous day.
        return endSlot == -1 ? 287 : endSlot;
    }

    public static DateTime RoundUp(this DateTime dateTime)
    {
        // Seconds are dropped: 10:07:45 becomes 10:10 and 10:05:30 becomes 10:05, while 23:57
        // rolls over to midnight of the next day.
        var newDateTime = dateTime.Date.AddHours(dateTime.Hour);
        if (dateTime.Minute % 5 != 0)
        {
            newDateTime = newDateTime.AddMinutes(dateTime.Minute + (5-(dateTime.Minute % 5)));
        }
        else
        {
            newDateTime = newDateTime.AddMinutes(dateTime.Minute);
        }

        return newDateTime;
    }
}
