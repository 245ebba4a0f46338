/*
 * Turns a DynamicDate choice into an inclusive start and end date, both at midnight, based on
 * DateTime.Today. Weeks run Sunday through Saturday because DayOfWeek numbers Sunday as 0. Any
 * value without a case leaves both outputs null.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Util;

public class DynamicDateHelper
{
    public static void DateRangeFromDynamicDate(DynamicDate dynamicDate, out DateTime? startDate, out DateTime? endDate)
    {
        startDate = null;
        endDate = null;

        switch (dynamicDate)
        {
            case DynamicDate.Today:
                startDate = GetToday();
                endDate = GetToday();
                break;
                                
            case DynamicDate.Tomorrow:
                startDate = GetToday().AddDays(1);
                endDate = GetToday().AddDays(1);
                break;
                                   
            case DynamicDate.Yesterday:
                startDate = GetToday().AddDays(-1);
                endDate = GetToday().AddDays(-1);
                break;
                                    
            case DynamicDate.ThisWeek:
                // On a Wednesday (DayOfWeek 3) this steps back three days to Sunday, and the end
                // is the Saturday six days later.
                startDate = GetToday().AddDays(-1 * (int)GetToday().DayOfWeek);
                endDate = startDate.Value.AddDays(6);
                break;
                                 
            case DynamicDate.NextWeek:
                // On a Wednesday, 7 - 3 = 4 days ahead gives next Sunday; on a Sunday it moves a
                // full seven days.
                startDate = GetToday().AddDays(7 - (int)GetToday().DayOfWeek);
                endDate = startDate.Value.AddDays(6);
                break;
                                 
            case DynamicDate.LastWeek:   
                // On a Wednesday, -3 - 1 = -4 days gives last Saturday, and the start is six days
                // before it, the previous Sunday.
                endDate = GetToday().AddDays(-1 * (int)GetToday().DayOfWeek - 1);
                startDate = endDate.Value.AddDays(-6);
                break;
                               
            case DynamicDate.ThisMonth: 
                startDate = new DateTime(GetToday().Year, GetToday().Month, 1);
                // Stepping one month ahead from the first and back one day gives the month's last
                // day, so AddMonths handles month lengths and leap years.
                endDate = startDate.Value.AddMonths(1).AddDays(-1);
                break;
                               
            case DynamicDate.NextMonth:	
                startDate = new DateTime(GetToday().Year, GetToday().Month, 1).AddMonths(1);
                endDate = startDate.Value.AddMonths(1).AddDays(-1);
                break;

            case DynamicDate.LastMonth:
                startDate = new DateTime(GetToday().Year, GetToday().Month, 1).AddMonths(-1);
                endDate = startDate.Value.AddMonths(1).AddDays(-1);
                break;
        }
    }

    private static DateTime GetToday()
        => DateTime.Today;
}
