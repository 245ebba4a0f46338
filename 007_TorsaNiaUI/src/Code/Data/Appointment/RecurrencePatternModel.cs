/*
 * Holds the settings of a daily, weekly or monthly appointment recurrence, validates them, turns
 * them into a list of concrete dates and renders a one-line summary. The constructors seed a start
 * date, an end date seven days later, and the weekly and monthly choices derived from the start
 * date's weekday and day of month. GetDates validates first, then dispatches on RecurrenceType to
 * a generator that pairs a per-day predicate with one of two day-by-day scan loops: one stops at
 * an occurrence count, the other at EndByDate. Validate calls GetDates without validation to check
 * that the pattern yields at least one date, so only one side of that pair may validate. Most
 * property setters skip unchanged values, and the numeric ones silently ignore values below 1;
 * accepted changes are reported through OnPropertyChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Appointment
{
    /// <summary>
    /// The monthly reset, the generators and the predicates read StartDate.Value, which throws
    /// InvalidOperationException when StartDate is null. Give StartDate a value before calling
    /// them.
    /// </summary>
    public class RecurrencePatternModel : ModelBase
    {
        /// <summary>
        /// Writing these backing fields directly, as the constructors do, changes state without
        /// calling OnPropertyChanged.
        /// </summary>
        private DateTime? startDate;
        private RecurrenceType recurrenceType;
        /// <summary>
        /// Until a setter replaces them, the defaults are every 1 day, 2 occurrences and every 1
        /// week.
        /// </summary>
        int? recurrenceFrequencyDays = 1;
        int? occurrences = 2;
        int? recurrenceFrequencyWeeks = 1;
        bool everyWeekDay;
        EndType endType;
        DateTime? endByDate;
        DayRecurrencePattern dayReccurencePattern;
        bool? mondayChosenForWeekly;
        bool? tuesdayChosenForWeekly;
        bool? wednesdayChosenForWeekly;
        bool? thursdayChosenForWeekly;
        bool? fridayChosenForWeekly;
        bool? saturdayChosenForWeekly;
        bool? sundayChosenForWeekly;
        /// <summary>
        /// dayMonthly and everyXMonths drive the day-of-month mode, and the next three fields drive
        /// the nth-weekday mode. monthlyRecurrenceType picks which set the generator, the validator
        /// and the summary read.
        /// </summary>
        int? dayMonthly;
        int? everyXMonths;
        WeekOfMonth? dayForWeekdayByMonthly;
        DayOfWeek? weekdayMonthly;
        int? everyXMonthsByWeekday;
        MonthlyRecurrenceType? monthlyRecurrenceType;

        /// <summary>
        /// Validate clears this list before each run, so after a call it holds that run's messages.
        /// </summary>
        public List<string> ValidationErrors { get; init; } = new();

        public RecurrencePatternModel()
        {
            // The field is written instead of the property, so no change notification is raised
            // for the initial start date.
            startDate = DateTime.Now;
            endByDate = startDate.Value.AddDays(7);
            // Set before ResetMonthly because ResetMonthly branches on this value. With a null
            // value ResetMonthly would leave every monthly field untouched.
            MonthlyRecurrenceType = UI.Code.Data.Appointment.MonthlyRecurrenceType.DayXOfEveryYMonths;
            // Both resets derive their values from StartDate, so they must follow the start date
            // assignment above.
            this.ResetWeekly();
            this.ResetMonthly();
        }

        /// <summary>
        /// The parameterless constructor runs first, seeded with the current time. This body then
        /// replaces the start and end dates and reruns both resets, so the weekday and monthly
        /// choices follow the given date rather than today.
        /// </summary>
        public RecurrencePatternModel(DateTime startDate) : this()
        {
            this.startDate = startDate;
            endByDate = startDate.AddDays(7);
            MonthlyRecurrenceType = UI.Code.Data.Appointment.MonthlyRecurrenceType.DayXOfEveryYMonths;
            this.ResetWeekly();
            this.ResetMonthly();
        }

        /// <summary>
        /// Recomputes the monthly fields from StartDate for the current MonthlyRecurrenceType. It
        /// does nothing when that type is null.
        /// </summary>
        public void ResetMonthly()
        {
            if (MonthlyRecurrenceType == UI.Code.Data.Appointment.MonthlyRecurrenceType.DayXOfEveryYMonths)
            {
                // Day-of-month mode repeats on the start's day number, so a start on the 31st
                // gives DayMonthly 31. The weekday-mode fields are also filled here, so they
                // already hold values if the mode is switched later.
                DayMonthly = StartDate.Value.Day;
                EveryXMonths = 1;
                ResetDayForWeeklyByMonthly();
                WeekdayMonthly = DayOfWeek.Monday;
                EveryXMonthsByWeekday = 1;
            }
            else if (MonthlyRecurrenceType == UI.Code.Data.Appointment.MonthlyRecurrenceType.XWeekdayOfEveryYMonths)
            {
                // Weekday mode clears the day-of-month fields. Null passes the setters' below-1
                // guard because a lifted comparison with null is false.
                DayMonthly = null;
                EveryXMonths = null;
                ResetDayForWeeklyByMonthly();
                // Uses the start's own weekday, unlike the Monday default of the other branch, so
                // the pattern lines up with the start date.
                WeekdayMonthly = StartDate.Value.DayOfWeek;
                EveryXMonthsByWeekday = 1;
            }
        }

        private void ResetDayForWeeklyByMonthly()
        {
            // This is the ordinal of the start date among its weekday in its month. For example,
            // the 22nd is the fourth, because the same weekday also fell on the 1st, 8th and 15th.
            int howManyOfWeekdayUntileStartDate = RecurrencePatternModel.HowManyOfWeekdayUntil(StartDate.Value, StartDate.Value.DayOfWeek);

            // A fifth occurrence exists only in a month holding five of that weekday, and it maps
            // to Last. A fourth occurrence in such a month maps to Fourth, because a fifth still
            // follows it.
            if (RecurrencePatternModel.HowManyOfWeekdayInMonth(StartDate.Value) == 5)
            {
                if (howManyOfWeekdayUntileStartDate == 5)
                {
                    DayForWeekdayByMonthly = WeekOfMonth.Last;
                }
                else if (howManyOfWeekdayUntileStartDate == 4)
                {
                    DayForWeekdayByMonthly = WeekOfMonth.Fourth;
                }
                else
                {
                    SetDayForWeeklyByMonthlyStandard(howManyOfWeekdayUntileStartDate);
                }
            }
            else
            {
                // In a month with four of the weekday the ordinal is between 1 and 4, so the
                // standard mapping always assigns a value, including Fourth for that month's final
                // occurrence.
                SetDayForWeeklyByMonthlyStandard(howManyOfWeekdayUntileStartDate);
            }
        }

        /// <summary>
        /// Maps ordinals 1 to 4 onto First to Fourth. Any other number leaves
        /// DayForWeekdayByMonthly as it was.
        /// </summary>
        private void SetDayForWeeklyByMonthlyStandard(int howManyOfWeekdayUntilStartDate)
        {
            if (howManyOfWeekdayUntilStartDate == 1)
            {
                DayForWeekdayByMonthly = WeekOfMonth.First;
            }
            else if (howManyOfWeekdayUntilStartDate == 2)
            {
                DayForWeekdayByMonthly = WeekOfMonth.Second;
            }
            else if (howManyOfWeekdayUntilStartDate == 3)
            {
                DayForWeekdayByMonthly = WeekOfMonth.Third;
            }
            else if (howManyOfWeekdayUntilStartDate == 4)
            {
                DayForWeekdayByMonthly = WeekOfMonth.Fourth;
            }
        }

        /// <summary>
        /// Clears all seven day flags, then selects only the start date's weekday. With no start
        /// date every flag stays false, which ValidateWeeklyRecurrence reports as an error.
        /// </summary>
        public void ResetWeekly()
        {
            SundayChosenForWeekly = false;            
            MondayChosenForWeekly = false;
            TuesdayChosenForWeekly = false;
            WednesdayChosenForWeekly = false;
            ThursdayChosenForWeekly = false;
            FridayChosenForWeekly = false;
            SaturdayChosenForWeekly = false;

            if (StartDate != null)
            {

                var startDayOfWeek = StartDate.Value.DayOfWeek;

                switch (startDayOfWeek)
                {
                    case DayOfWeek.Sunday:
                        SundayChosenForWeekly = true;
                        break;
                    case DayOfWeek.Monday:
                        MondayChosenForWeekly = true;
                        break;
                    case DayOfWeek.Tuesday:
                        TuesdayChosenForWeekly = true;
                        break;
                    case DayOfWeek.Wednesday:
                        WednesdayChosenForWeekly = true;
                        break;
                    case DayOfWeek.Thursday:
                        ThursdayChosenForWeekly = true;
                        break;
                    case DayOfWeek.Friday:
                        FridayChosenForWeekly = true;
                        break;
                    case DayOfWeek.Saturday:
                        SaturdayChosenForWeekly = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns one representative date per month of the generated dates, keeping the first date
        /// met for each month. The match compares Month alone, so the same month number in
        /// different years shares a single entry. When validation fails, the list is empty.
        /// </summary>
        public IList<DateTime> GetMonthsForDates()
        {
            var dates = GetDates();
            var months = new List<DateTime>();
            dates.ForEach((date) =>
            {
                // FirstOrDefault yields default(DateTime) when no kept date has this month yet,
                // which marks the month as new.
                if (months.FirstOrDefault(x => x.Month == date.Month) == default)
                {
                    months.Add(date);
                }
            });
            return months;
        }


        /// <summary>
        /// Calcular los dias que se deben generar las citas
        /// </summary>
        public IList<DateTime> GetDates(bool doValidate = true)
        {
            // Cleared on every run because CheckIfDayMonthlyEqualOrLastDay only ever sets it to
            // true. After the run, it tells whether a day-of-month date was moved onto a shorter
            // month's last day.
            MonthlyPatternContainsDaysLessThanDaySpecified = false;

            // Validate itself calls GetDates(false), and passing false there is what stops the two
            // methods from calling each other endlessly. A failed validation returns an empty list
            // and leaves the reasons in ValidationErrors.
            if (doValidate && Validate() == false) return new List<DateTime>();

            //Diario
            if(RecurrenceType == RecurrenceType.Daily)
            {
                return GetDailyDates();
            }

            //Semanal
            if (RecurrenceType == RecurrenceType.Weekly)
            {
                return GetWeeklyDates();
            }

            //Mensual
            if (RecurrenceType == RecurrenceType.Monthly)
            {
                return GetMonthlyDates();
            }

            // Reached for any RecurrenceType other than the three handled above. Validate reports
            // that case as generating no dates.
            return new List<DateTime>();
        }

        /// <summary>
        /// Steps back to the Sunday on or before the start date; for example, a Thursday start
        /// moves back four days. The offset is picked from StartDate's weekday, and the only caller
        /// passes StartDate itself.
        /// </summary>
        private DateTime GetSundayOfWeek(DateTime dt)
        {
            switch (StartDate.Value.DayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return dt;
                case DayOfWeek.Monday:
                    return dt.AddDays(-1);
                case DayOfWeek.Tuesday:
                    return dt.AddDays(-2);
                case DayOfWeek.Wednesday:
                    return dt.AddDays(-3);
                case DayOfWeek.Thursday:
                    return dt.AddDays(-4);
                case DayOfWeek.Friday:
                    return dt.AddDays(-5);
                default:
                    return dt.AddDays(-6);
            }
        }

        /// <summary>
        /// Accepts a day when its weekday is chosen and it lies a whole multiple of the week
        /// interval after that weekday's occurrence in the start date's Sunday-based week.
        /// </summary>
        private bool IncludeByDOWForWeekly(DateTime dt)
        {
            DateTime? sunday = GetSundayOfWeek(StartDate.Value);
            // The anchor becomes the chosen weekday inside the start week, found by adding its
            // offset from that Sunday. A weekday that is not chosen returns false right away.
            if (SundayChosenForWeekly == true && dt.DayOfWeek == DayOfWeek.Sunday) sunday = sunday.Value;
            else if (MondayChosenForWeekly == true && dt.DayOfWeek == DayOfWeek.Monday) sunday = sunday.Value.AddDays(1);
            else if (TuesdayChosenForWeekly == true && dt.DayOfWeek == DayOfWeek.Tuesday) sunday = sunday.Value.AddDays(2);
            else if (WednesdayChosenForWeekly == true && dt.DayOfWeek == DayOfWeek.Wednesday) sunday = sunday.Value.AddDays(3);
            else if (ThursdayChosenForWeekly == true && dt.DayOfWeek == DayOfWeek.Thursday) sunday = sunday.Value.AddDays(4);
            else if (FridayChosenForWeekly == true && dt.DayOfWeek == DayOfWeek.Friday) sunday = sunday.Value.AddDays(5);
            else if (SaturdayChosenForWeekly == true && dt.DayOfWeek == DayOfWeek.Saturday) sunday = sunday.Value.AddDays(6);
            else return false;

            // Example: a Wednesday start, every 2 weeks, Monday chosen. The anchor Monday is two
            // days before the start, so the Monday five days after the start (7 days from the
            // anchor) is skipped, and the first one kept is 14 days from the anchor. A null
            // RecurrenceFrequencyWeeks makes the remainder null, so no day matches.
            var diff = dt.Subtract(sunday.Value);
            return diff.Days % (RecurrenceFrequencyWeeks * 7) == 0;
        }

        private IList<DateTime> GetDailyDates()
        {
            // Every nth day counts from the start; with 3, the start plus 3, 6, 9 days match. The
            // alternative keeps Monday to Friday only.
            Func<DateTime, bool> everyXDays = (dt) => dt.Subtract(StartDate.Value).Days % RecurrenceFrequencyDays == 0;
            Func<DateTime, bool> weekDaysOnly = (dt) => dt.DayOfWeek != DayOfWeek.Saturday && dt.DayOfWeek != DayOfWeek.Sunday;

            // The single-argument scan overloads put StartDate into the result unconditionally.
            // The start is therefore the first date even when weekdays-only is set and the start
            // falls on a weekend.
            if (EndType == EndType.Occurrences) return GetDatesEndByOcurrences(DayRecurrencePattern == DayRecurrencePattern.Days ? everyXDays : weekDaysOnly);
            return GetDatesEndByDate(DayRecurrencePattern == DayRecurrencePattern.Days ? everyXDays : weekDaysOnly);
        }

        private IList<DateTime> GetWeeklyDates()
        {
            IList<DateTime> dates = new List<DateTime>();
            // Weekly scanning begins at StartDate itself with an empty list, so the start is kept
            // only if IncludeByDOWForWeekly accepts it.
            if (EndType == EndType.Occurrences) return this.GetDatesEndByOcurrences(dates, this.IncludeByDOWForWeekly, this.StartDate.Value);
            return this.GetDatesEndByDate(dates, this.IncludeByDOWForWeekly, this.StartDate.Value);
        }

        private IList<DateTime> GetMonthlyDates()
        {
            IList<DateTime> dates = new List<DateTime>();
            // Picks the day-of-month or the nth-weekday predicate. As in the weekly case, the scan
            // starts at StartDate with an empty list, so the start is included only when it
            // satisfies the predicate.
            Func<DateTime, bool> fIncludeByDate = MonthlyRecurrenceType == UI.Code.Data.Appointment.MonthlyRecurrenceType.DayXOfEveryYMonths ? this.IncludeByFreqForMonthly : this.IncludeByDOWForMonthly;
            if (EndType == EndType.Occurrences) return this.GetDatesEndByOcurrences(dates, fIncludeByDate, this.StartDate.Value);
            return this.GetDatesEndByDate(dates, fIncludeByDate, this.StartDate.Value);
        }

        /// <summary>
        /// Keeps a day that matches the day-of-month rule and falls a whole multiple of
        /// EveryXMonths months after the start month.
        /// </summary>
        private bool IncludeByFreqForMonthly(DateTime dt)
        {

            if (!this.CheckIfDayMonthlyEqualOrLastDay(dt)) return false;

            // Counts calendar months between the two dates, ignoring the day. A start in month 11
            // and a date in month 2 of the next year give 12 + 2 - 11 = 3, which is kept when
            // EveryXMonths is 1 or 3.
            var diff = (dt.Year - StartDate.Value.Year) * 12 + dt.Month - StartDate.Value.Month;
            return diff % EveryXMonths == 0;
        }

        /// <summary>
        /// Finds the month length by stepping to the first of the next month and back one day; a
        /// leap-year February gives 29.
        /// </summary>
        public static int DaysInMonth(DateTime dt)
        {
            DateTime nmonth = new DateTime(dt.Year, dt.Month, 1);
            nmonth = nmonth.AddMonths(1);
            nmonth = nmonth.AddDays(-1);
            return nmonth.Day;
        }

        /// <summary>
        /// Matches the exact DayMonthly or, when the month is too short for it, the month's last
        /// day. Because DayMonthly has no upper bound, any value above the month length falls on
        /// the last day.
        /// </summary>
        private bool CheckIfDayMonthlyEqualOrLastDay(DateTime dt)
        {
            if (dt.Day == DayMonthly) return true;

            var daysInCurMonth = DaysInMonth(dt);

            // Example: DayMonthly 31 in a 30-day month. The 30th is the last day and 30 < 31, so
            // it is kept and the flag is raised. In a 31-day month the 30th fails here, and the
            // 31st already matched above.
            if (dt.Day == daysInCurMonth && dt.Day < DayMonthly)
            {
                this.MonthlyPatternContainsDaysLessThanDaySpecified = true;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts how often dt's weekday occurs in its whole month, either 4 or 5, by counting up
        /// to the month's last day.
        /// </summary>
        private static int HowManyOfWeekdayInMonth(DateTime dt)
        {
            DateTime nmonth = new DateTime(dt.Year, dt.Month, 1);
            nmonth = nmonth.AddMonths(1);
            return HowManyOfWeekdayUntil(nmonth.AddDays(-1), dt.DayOfWeek);
        }

        /// <summary>
        /// Counts the days from the 1st through lastDay's day number, in lastDay's month, that fall
        /// on dayOfWeek. A mid-month date gives its ordinal among its weekday, and the last day
        /// gives the month total.
        /// </summary>
        private static int HowManyOfWeekdayUntil(DateTime lastDay, DayOfWeek dayOfWeek)
        {
            int count = 0;
            for (int day = 1; day <= lastDay.Day; day++)
            {
                DateTime dtemp = new DateTime(lastDay.Year, lastDay.Month, day);
                if (dtemp.DayOfWeek == dayOfWeek)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Keeps a day that is the chosen weekday, lies a whole multiple of EveryXMonthsByWeekday
        /// months from the start month, and is the chosen occurrence of that weekday in its month.
        /// </summary>
        private bool IncludeByDOWForMonthly(DateTime dt)
        {
            // A null WeekdayMonthly makes this test true and returns false, so the .Value further
            // down is never reached with null.
            if (dt.DayOfWeek != WeekdayMonthly) return false;

            var diff = (dt.Year - StartDate.Value.Year) * 12 + dt.Month - StartDate.Value.Month;
            // A null interval yields a null remainder, which is not equal to 0, so the day is
            // rejected.
            if (diff % EveryXMonthsByWeekday != 0) return false;

            // d is this day's ordinal among its weekday in the month, and d2 is the month's total
            // of that weekday; a weekday occurring five times gives d2 = 5.
            var d = RecurrencePatternModel.HowManyOfWeekdayUntil(dt, WeekdayMonthly.Value);
            var d2 = RecurrencePatternModel.HowManyOfWeekdayInMonth(dt);

            // Last matches the final occurrence whether the month holds four or five of the
            // weekday.
            if (DayForWeekdayByMonthly == WeekOfMonth.Last && d == d2)
            {
                return true;
            }
            // Otherwise the day matches when its ordinal equals the enum's underlying integer plus
            // one.
            if (d == ((int)DayForWeekdayByMonthly + 1))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// finalizar el patron por cantidad de Ocurrencias
        /// </summary>
        private IList<DateTime> GetDatesEndByOcurrences(Func<DateTime, bool> shouldIncludeDate)
        {
            // Seeds the result with StartDate regardless of the predicate and scans from the next
            // day. Only the daily generator uses this overload.
            IList<DateTime> res = new List<DateTime> { StartDate.Value };
            DateTime dateStart = StartDate.Value.AddDays(1);
            return this.GetDatesEndByOcurrences(res, shouldIncludeDate, dateStart);
        }

        /// <summary>
        /// Finalizar el patron por cantidad de Ocurrencias
        /// </summary>
        private IList<DateTime> GetDatesEndByOcurrences(IList<DateTime> res, Func<DateTime, bool> shouldIncludeDate, DateTime dateStart)
        {
            // Tests one day at a time until the list reaches Occurrences, counting any seeded
            // start date. A null Occurrences makes the comparison false, so the list comes back as
            // it was passed in.
            while (res.Count < Occurrences)
            {
                if (shouldIncludeDate(dateStart)) res.Add(dateStart);
                dateStart = dateStart.AddDays(1);
            }
            return res;
        }

        /// <summary>
        /// Finalizar el patron en una fecha especifica
        /// </summary>
        private IList<DateTime> GetDatesEndByDate(Func<DateTime, bool> shouldIncludeDate)
        {
            // Uses the same seeding as the occurrence variant: StartDate always comes first, and
            // scanning starts the following day.
            IList<DateTime> res = new List<DateTime> { StartDate.Value };
            DateTime dateStart = StartDate.Value.AddDays(1);
            return this.GetDatesEndByDate(res, shouldIncludeDate, dateStart);
        }

        /// <summary>
        /// Finalizar el patron en una fecha especifica
        /// </summary>
        private IList<DateTime> GetDatesEndByDate(IList<DateTime> res, Func<DateTime, bool> shouldIncludeDate, DateTime dateStart)
        {
            // Compares calendar dates only, so EndByDate is inclusive whatever its time of day. A
            // null EndByDate makes the comparison false and returns the list unchanged.
            while (dateStart.Date <= EndByDate?.Date)
            {
                if (shouldIncludeDate(dateStart)) res.Add(dateStart);
                dateStart = dateStart.AddDays(1);
            }
            return res;
        }

        #region [Validations] 
        /// <summary>
        /// Rebuilds ValidationErrors and returns true when it ends up empty. End-date and
        /// occurrence checks apply only to the chosen EndType; the recurrence-specific checks
        /// follow them.
        /// </summary>
        public bool Validate()
        {
            ValidationErrors.Clear();

            if (!StartDate.HasValue) ValidationErrors.Add("Start Date is required.");

            //Date validations - End By
            if(EndType == EndType.Date)
            {
                // This is a lifted comparison, so when either date is null it is false and no
                // error is added here. A missing EndByDate is reported further down.
                if (EndByDate < StartDate) ValidationErrors.Add("End By Date cannot be less than first appointment.");
            }

            if(EndType == EndType.Occurrences)
            {
                if (!Occurrences.HasValue) ValidationErrors.Add("Occurrences is required.");
            }

            if(EndType == EndType.Date)
            {
                if (!EndByDate.HasValue) ValidationErrors.Add("End By is required.");
            }

            switch (RecurrenceType)
            {
                case RecurrenceType.Daily:
                    ValidateDailyRecurrence();
                    break;
                case RecurrenceType.Weekly:
                    ValidateWeeklyRecurrence();
                    break;
                case RecurrenceType.Monthly:
                    ValidateMonthlyRecurrence();
                    break;
            }

            //Verify dates count
            if (ValidationErrors.Count == 0 && GetDates(false).Count == 0)
            {
                ValidationErrors.Add("Current pattern does not generate any appointment dates.");
            }

            return ValidationErrors.Count == 0;
        }

        private void ValidateDailyRecurrence()
        {
            // Only the every-n-days pattern needs a frequency; the weekdays-only pattern has
            // nothing to check.
            if(DayRecurrencePattern == DayRecurrencePattern.Days)
            {
                if (!RecurrenceFrequencyDays.HasValue) ValidationErrors.Add("Recurrence Frequency Days is Required.");
            }
        }

        private void ValidateMonthlyRecurrence()
        {
            // Checks only the fields of the chosen monthly mode. A null MonthlyRecurrenceType is
            // itself reported as an error.
            if(MonthlyRecurrenceType == UI.Code.Data.Appointment.MonthlyRecurrenceType.DayXOfEveryYMonths)
            {
                if (!this.EveryXMonths.HasValue) ValidationErrors.Add("Every Months is Required.");
                if (!this.DayMonthly.HasValue) ValidationErrors.Add("Day is required");
            }
            else if (MonthlyRecurrenceType == UI.Code.Data.Appointment.MonthlyRecurrenceType.XWeekdayOfEveryYMonths) 
            {
                if (!this.DayForWeekdayByMonthly.HasValue) ValidationErrors.Add("Day From Monthly is Required.");
                if (!this.WeekdayMonthly.HasValue) ValidationErrors.Add("Weekday is Required.");
                if (!this.EveryXMonthsByWeekday.HasValue) ValidationErrors.Add("Every Months By Weekday is Required");
            } 
            else
            {
                ValidationErrors.Add("No Monthly Recurrence has been set.");
            }
        }

        private void ValidateWeeklyRecurrence()
        {
            if(!RecurrenceFrequencyWeeks.HasValue) ValidationErrors.Add("Recurrence Frequency is Required.");
            // Each flag is tested with != true, so a null flag counts as not chosen.
            if (MondayChosenForWeekly != true &&
                TuesdayChosenForWeekly != true &&
                WednesdayChosenForWeekly != true &&
                ThursdayChosenForWeekly != true &&
                FridayChosenForWeekly != true &&
                SaturdayChosenForWeekly != true &&
                SundayChosenForWeekly != true)
            {
                ValidationErrors.Add("At least one Weekday is required.");
            }
        }
        #endregion

        public override string ToString()
        {
            // An unhandled RecurrenceType leaves this phrase empty, so only the ending is
            // returned.
            string summary = "";
            switch (RecurrenceType)
            {
                case RecurrenceType.Daily:
                    summary = GetDailySummary();
                    break;
                case RecurrenceType.Weekly:
                    summary = GetWeeklySummary();
                    break;
                case RecurrenceType.Monthly:
                    summary = GetMonthlySummary();
                    break;
            }

            // Any EndType other than Occurrences is described through EndByDate, formatted as
            // month/day/year. A null count or date formats as an empty string.
            if (EndType == EndType.Occurrences) summary += string.Format(" ending after {0} occurrences.", Occurrences);
            else summary += string.Format(" ending by {0:MM/dd/yyyy}.", EndByDate);

            return summary;
        }

        private string GetMonthlySummary()
        {
            if (MonthlyRecurrenceType == UI.Code.Data.Appointment.MonthlyRecurrenceType.DayXOfEveryYMonths)
            {
                return string.Format("Day {0} of every {1} month(s)", DayMonthly, EveryXMonths);
            }
            // Prints the enum names; Second, Tuesday and 2 give "The Second Tuesday of every 2
            // month(s)".
            return string.Format("The {0} {1} of every {2} month(s)", DayForWeekdayByMonthly, WeekdayMonthly, EveryXMonthsByWeekday);
        }

        private string GetDailySummary()
        {
            if (DayRecurrencePattern == DayRecurrencePattern.Days)
            {
                return string.Format("Every {0} day(s)", RecurrenceFrequencyDays);
            }
            return "Every weekday";
        }

        private string GetWeeklySummary()
        {
            const string separator = ", ";
            // Days are listed Monday first and Sunday last, each followed by the separator, and
            // the final separator is cut off. Monday and Friday every week give "Every 1 week(s)
            // on Mon, Fri".
            string summary = "Every " + RecurrenceFrequencyWeeks.ToString() + " week(s) on ";
            if (MondayChosenForWeekly == true) summary += "Mon" + separator;
            if (TuesdayChosenForWeekly == true) summary += "Tues" + separator;
            if (WednesdayChosenForWeekly == true) summary += "Wed" + separator;
            if (ThursdayChosenForWeekly == true) summary += "Thurs" + separator;
            if (FridayChosenForWeekly == true) summary += "Fri" + separator;
            if (SaturdayChosenForWeekly == true) summary += "Sat" + separator;
            if (SundayChosenForWeekly == true) summary += "Sun" + separator;
            return summary.Substring(0, summary.Length - separator.Length);
        }

        #region [PropertyDescription] 

        [PropertyDescription(Required = true, Label = "Start Date", Hint = "Start Date.")]
        public DateTime? StartDate
        {
            get { return startDate; }
            set
            {
                // This setter only stores the value and notifies. The weekly and monthly choices
                // derived from the start date are not recomputed, so ResetWeekly and ResetMonthly
                // must be called afterwards for them to follow a new date.
                if (startDate == value) return;

                startDate = value;
                OnPropertyChanged(value, PropertyNames.StartDate);
            }
        }

        [PropertyDescription(Label = "Recurrence Type", Hint = "Recurrence Type.")]
        public RecurrenceType RecurrenceType
        {
            get { return recurrenceType; }
            set
            {
                // Unlike the other setters there is no equality check, so assigning the same type
                // still raises a notification.
                recurrenceType = value;
                OnPropertyChanged(value, PropertyNames.RecurrenceType);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Day", Hint = "Day.")]
        public int? DayMonthly
        {
            get { return dayMonthly; }
            set
            {
                if (dayMonthly == value) return;
                // A value below 1 is dropped without notice and the old value stays. Null still
                // passes because null < 1 is false. The other numeric setters below use the same
                // guard.
                if (value < 1) return;

                dayMonthly = value;
                OnPropertyChanged(value, PropertyNames.DayMonthly);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Every Months", Hint = "Every Months.")]
        public int? EveryXMonths
        {
            get { return everyXMonths; }
            set
            {
                if (everyXMonths == value) return;
                if (value < 1) return;

                everyXMonths = value;
                OnPropertyChanged(value, PropertyNames.EveryXMonths);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Day From Monthly", Hint = "Day From Monthly.")]
        public WeekOfMonth? DayForWeekdayByMonthly
        {
            get { return dayForWeekdayByMonthly; }
            set
            {
                if (dayForWeekdayByMonthly == value) return;

                dayForWeekdayByMonthly = value;
                OnPropertyChanged(value, PropertyNames.DayForWeekdayByMonthly);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Weekday", Hint = "Weekday.")]
        public DayOfWeek? WeekdayMonthly
        {
            get { return weekdayMonthly; }
            set
            {
                if (weekdayMonthly == value) return;

                weekdayMonthly = value;
                OnPropertyChanged(value, PropertyNames.WeekdayMonthly);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Recurrence Frequency", Hint = "Recurrence Frequency.")]
        public int? RecurrenceFrequencyDays
        {
            get { return recurrenceFrequencyDays; }
            set
            {
                if (recurrenceFrequencyDays == value) return;
                if (value < 1) return;

                recurrenceFrequencyDays = value;
                OnPropertyChanged(value, PropertyNames.RecurrenceFrequencyDays);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Recurrence Frequency", Hint = "Recurrence Frequency.")]
        public int? RecurrenceFrequencyWeeks
        {
            get { return recurrenceFrequencyWeeks; }
            set
            {
                if (recurrenceFrequencyWeeks == value) return;
                if (value < 1) return;

                recurrenceFrequencyWeeks = value;
                OnPropertyChanged(value, PropertyNames.RecurrenceFrequencyWeeks);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Every Months By Weekday", Hint = "Every Months By Weekday.")]
        public int? EveryXMonthsByWeekday
        {
            get { return everyXMonthsByWeekday; }
            set
            {
                if (everyXMonthsByWeekday == value) return;
                if (value < 1) return;

                everyXMonthsByWeekday = value;
                OnPropertyChanged(value, PropertyNames.EveryXMonthsByWeekday);
            }
        }




        [PropertyDescription(Label = "Every Weekday", Hint = "Every Weekday.")]
        public bool EveryWeekday
        {
            get { return everyWeekDay; }
            set
            {
                if (everyWeekDay == value) return;

                everyWeekDay = value;
                OnPropertyChanged(value, PropertyNames.EveryWeekday);
            }
        }

        [PropertyDescription(Label = "EndType", Hint = "EndType")]
        public EndType EndType
        {
            get { return endType; }
            set
            {
                if (endType == value) return;

                endType = value;
                OnPropertyChanged(value, PropertyNames.EndType);
            }
        }

        [PropertyDescription(MaxLength = 9, Scale = 0, Label = "Occurrences", Hint = "Occurrences")]
        public int? Occurrences
        {
            get { return occurrences; }
            set
            {
                if (occurrences == value) return;
                // An occurrence count below 1 is ignored the same way, so the loop in the
                // occurrence scan always has a positive target or null.
                if (value < 1) return;

                occurrences = value;
                OnPropertyChanged(value, PropertyNames.Occurrences);
            }
        }

        [PropertyDescription(Label = "End By Date", Hint = "End By Date")]
        public DateTime? EndByDate
        {
            get { return endByDate; }
            set
            {
                if (endByDate == value) return;

                endByDate = value;
                OnPropertyChanged(value, PropertyNames.EndByDate);
            }
        }

        [PropertyDescription(Label = "Day Recurrency Pattern", Hint = "Day Recurrency Pattern")]
        public DayRecurrencePattern DayRecurrencePattern
        {
            get { return dayReccurencePattern; }
            set
            {
                if (dayReccurencePattern == value) return;

                dayReccurencePattern = value;
                OnPropertyChanged(value, PropertyNames.DayRecurrencePattern);
            }
        }

        [PropertyDescription(Label = "Monday", Hint = "Whether or not Monday was chosen for the weekly recurrence pattern.")]
        public bool? MondayChosenForWeekly
        {
            get { return mondayChosenForWeekly; }
            set
            {
                if (mondayChosenForWeekly == value) return;

                mondayChosenForWeekly = value;
                OnPropertyChanged(value, PropertyNames.MondayChosenForWeekly);
            }
        }

        [PropertyDescription(Label = "Tuesday", Hint = "Whether or not Tuesday was chosen for the weekly recurrence pattern.")]
        public bool? TuesdayChosenForWeekly
        {
            get { return tuesdayChosenForWeekly; }
            set
            {
                if (tuesdayChosenForWeekly == value) return;

                tuesdayChosenForWeekly = value;
                OnPropertyChanged(value, PropertyNames.TuesdayChosenForWeekly);
            }
        }

        [PropertyDescription(Label = "Wednesday", Hint = "Whether or not Wednesday was chosen for the weekly recurrence pattern.")]
        public bool? WednesdayChosenForWeekly
        {
            get { return wednesdayChosenForWeekly; }
            set
            {
                if (wednesdayChosenForWeekly == value) return;

                wednesdayChosenForWeekly = value;
                OnPropertyChanged(value, PropertyNames.WednesdayChosenForWeekly);
            }
        }

        [PropertyDescription(Label = "Thursday", Hint = "Whether or not Thursday was chosen for the weekly recurrence pattern.")]
        public bool? ThursdayChosenForWeekly
        {
            get { return thursdayChosenForWeekly; }
            set
            {
                if (thursdayChosenForWeekly == value) return;

                thursdayChosenForWeekly = value;
                OnPropertyChanged(value, PropertyNames.ThursdayChosenForWeekly);
            }
        }

        [PropertyDescription(Label = "Friday", Hint = "Whether or not Friday was chosen for the weekly recurrence pattern.")]
        public bool? FridayChosenForWeekly
        {
            get { return fridayChosenForWeekly; }
            set
            {
                if (fridayChosenForWeekly == value) return;

                fridayChosenForWeekly = value;
                OnPropertyChanged(value, PropertyNames.FridayChosenForWeekly);
            }
        }

        [PropertyDescription(Label = "Saturday", Hint = "Whether or not Saturday was chosen for the weekly recurrence pattern.")]
        public bool? SaturdayChosenForWeekly
        {
            get { return saturdayChosenForWeekly; }
            set
            {
                if (saturdayChosenForWeekly == value) return;

                saturdayChosenForWeekly = value;
                OnPropertyChanged(value, PropertyNames.SaturdayChosenForWeekly);
            }
        }

        [PropertyDescription(Label = "Sunday", Hint = "Whether or not Sunday was chosen for the weekly recurrence pattern.")]
        public bool? SundayChosenForWeekly
        {
            get { return sundayChosenForWeekly; }
            set
            {
                if (sundayChosenForWeekly == value) return;

                sundayChosenForWeekly = value;
                OnPropertyChanged(value, PropertyNames.SundayChosenForWeekly);
            }
        }

        [PropertyDescription(Label = "Month Choice", Hint = "Whether or not the monthly recurrence pattern is by Day or by Weekday by Month.")]
        public MonthlyRecurrenceType? MonthlyRecurrenceType
        {
            get { return monthlyRecurrenceType; }
            set
            {
                // Changing the mode here does not call ResetMonthly. The other mode's fields keep
                // whatever they held, and that mode's validation decides whether they are usable.
                if (monthlyRecurrenceType == value) return;
                monthlyRecurrenceType = value;
                OnPropertyChanged(value, PropertyNames.MonthlyRecurrenceType);
            }
        }
        #endregion

        #region [Miembros] 



        /// <summary>
        /// True when the latest GetDates run placed a day-of-month date on a shorter month's last
        /// day. GetDates clears it, CheckIfDayMonthlyEqualOrLastDay sets it, and the private setter
        /// keeps writes inside this class.
        /// </summary>
        public bool MonthlyPatternContainsDaysLessThanDaySpecified { get; private set; }
        #endregion

        #region [PropertyNames] 
        /// <summary>
        /// Contains all of the property names.
        /// </summary>
        public class PropertyNames
        {
            /// <summary>
            /// Names passed to OnPropertyChanged. EveryMonths and EveryXMonths hold the same
            /// string, as do EveryMonthsByWeekday and EveryXMonthsByWeekday; the setters use the
            /// X-named constants.
            /// </summary>
            public const string StartDate = "StartDate";
            public const string RecurrenceType = "RecurrenceType";
            public const string RecurrenceFrequencyDays = "RecurrenceFrequencyDays";
            public const string RecurrenceFrequencyWeeks = "RecurrenceFrequencyWeeks";
            public const string EveryWeekday = "EveryWeekday";
            public const string EndType = "EndType";
            public const string Occurrences = "Occurrences";
            public const string EndByDate = "EndByDate";
            public const string DayRecurrencePattern = "DayRecurrencePattern";
            public const string MondayChosenForWeekly = "MondayChosenForWeekly";
            public const string TuesdayChosenForWeekly = "TuesdayChosenForWeekly";
            public const string WednesdayChosenForWeekly = "WednesdayChosenForWeekly";
            public const string ThursdayChosenForWeekly = "ThursdayChosenForWeekly";
            public const string FridayChosenForWeekly = "FridayChosenForWeekly";
            public const string SaturdayChosenForWeekly = "SaturdayChosenForWeekly";
            public const string SundayChosenForWeekly = "SundayChosenForWeekly";
            public const string DayMonthly = "DayMonthly";
            public const string EveryMonths = "EveryXMonths";
            public const string DayForWeekdayByMonthly = "DayForWeekdayByMonthly";
            public const string WeekdayMonthly = "WeekdayMonthly";
            public const string EveryMonthsByWeekday = "EveryXMonthsByWeekday";
            public const string MonthlyRecurrenceType = "MonthlyRecurrenceType";
            public const string EveryXMonths = "EveryXMonths";
            public const string EveryXMonthsByWeekday = "EveryXMonthsByWeekday";
        }
        #endregion
    }



}
