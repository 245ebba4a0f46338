// Stand-in for the framework's relative dates: the first and last day (at midnight, local clock) of a
// DynamicDate period; weeks run Sunday to Saturday.
using System;
using SelveMex.Common.Shared.Enums;

namespace SelveMex.Common.Shared.Util
{
    public static class DynamicDateHelper
    {
        /// <summary>Both null for a value that names no period.</summary>
        public static void DateRangeFromDynamicDate(DynamicDate dynamicDate, out DateTime? startDate, out DateTime? endDate)
        {
            DateTime today = DateTime.Today;
            DateTime sunday = today.AddDays(-(int)today.DayOfWeek);
            DateTime firstOfMonth = new DateTime(today.Year, today.Month, 1);
            DateTime? start = null;
            int days = 0;
            switch (dynamicDate)
            {
                case DynamicDate.Today: start = today; break;
                case DynamicDate.Tomorrow: start = today.AddDays(1); break;
                case DynamicDate.Yesterday: start = today.AddDays(-1); break;
                case DynamicDate.ThisWeek: start = sunday; days = 6; break;
                case DynamicDate.NextWeek: start = sunday.AddDays(7); days = 6; break;
                case DynamicDate.LastWeek: start = sunday.AddDays(-7); days = 6; break;
                case DynamicDate.ThisMonth: start = firstOfMonth; break;
                case DynamicDate.NextMonth: start = firstOfMonth.AddMonths(1); break;
                case DynamicDate.LastMonth: start = firstOfMonth.AddMonths(-1); break;
            }
            bool month = dynamicDate == DynamicDate.ThisMonth || dynamicDate == DynamicDate.NextMonth || dynamicDate == DynamicDate.LastMonth;
            startDate = start;
            endDate = start == null ? (DateTime?)null : month ? start.Value.AddMonths(1).AddDays(-1) : start.Value.AddDays(days);
        }
    }
}
