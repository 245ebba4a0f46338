// Stand-in for the framework's appointment members: resources, series, templates, group members and the recurrence pattern.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;

namespace SelveMex.Common.BLL.Appointment
{
    /// <summary>What the scheduling services read and set on any kind of appointment.</summary>
    public interface IAppointment
    {
        AppointmentStatus? ApptStatus { get; set; }

        SchedulingSource? SchedulingSource { get; set; }

        DateTime? StartDate { get; set; }

        DateTime? EndDate { get; set; }
    }

    public partial class AppointmentBLL : IAppointment
    {
        private List<int> divisionAccessIds;

        /// <summary>The resources (division accesses) the appointment books, kept in DIVISION_ACCESS_IDS.</summary>
        public List<int> DivisionAccessIDs => divisionAccessIds ?? (divisionAccessIds = new List<int>());

        [PropertyDescription(FieldName = "DIVISION_ACCESS_IDS", MaxLength = 1000)]
        public string DivisionAccessIdStorage
        {
            get => DivisionAccessIDs.Count == 0 ? null : string.Join(",", DivisionAccessIDs);
            set
            {
                DivisionAccessIDs.Clear();
                if (!string.IsNullOrEmpty(value))
                    DivisionAccessIDs.AddRange(value.Split(',').Select(int.Parse));
            }
        }

        public bool IsPartOfASeries => AppointmentSeriesId.HasValue;

        /// <summary>Whether the start was moved to another day since the appointment was loaded.</summary>
        public bool DayChanged => !IsNew && GetOriginalValue<DateTime?>(nameof(StartDate))?.Date != StartDate?.Date;

        /// <summary>The appointments of the series that start after this one.</summary>
        public List<AppointmentBLL> GetAllFutureAppointmentsInSeries()
        {
            if (!IsPartOfASeries)
                return new List<AppointmentBLL>();
            using (var trans = new TransBLL(ConnectionString))
            {
                var list = Search<AppointmentBLL>(trans, "START_DATE", new[]
                {
                    new Predicate("APPOINTMENT_SERIES_ID", Operator.Equal, AppointmentSeriesId),
                    new Predicate("START_DATE", Operator.GreaterThan, StartDate),
                    new Predicate("APPOINTMENT_ID", Operator.NotEqual, AppointmentId)
                }).Where(a => a.GetType() == GetType()).ToList();
                list.ForEach(a => a.LoadAllChildCollections(trans));
                trans.Commit();
                return list;
            }
        }

        /// <summary>A new, unsaved copy of the appointment (of its class) to schedule again; keepSeries keeps its series.</summary>
        public IAppointment CreateTemplate(bool keepSeries)
        {
            var copy = (AppointmentBLL)New(GetType(), ConnectionString);
            foreach (EntityField f in Map.Fields.Where(f => f != Map.Key && f.Property.DeclaringType != typeof(EntityBase)))
                f.Property.SetValue(copy, f.Get(this));
            if (!keepSeries)
                copy.AppointmentSeriesId = null;
            copy.CommonFieldsSetter = CommonFieldsSetter;
            if (this is GroupApptBLL group)
                ((GroupApptBLL)copy).AllPatientAppointments.AddRange(
                    group.AllPatientAppointments.Select(p => (PatientApptBLL)p.CreateTemplate(keepSeries)));
            return copy;
        }

        /// <summary>Whether every resource booked works in one of the divisions.</summary>
        public bool ResourcesInUsersDivisions(List<int> divisionIds)
        {
            if (DivisionAccessIDs.Count == 0)
                return true;
            using (var trans = new TransBLL(ConnectionString))
            {
                var accesses = Search<DivisionAccessBLL>(trans, "",
                    new[] { new Predicate("DIVISION_ACCESS_ID", Operator.In, DivisionAccessIDs.Cast<object>().ToArray()) });
                trans.Commit();
                return accesses.Count == DivisionAccessIDs.Distinct().Count() && accesses.All(a => divisionIds.Contains(a.DivisionId.Value));
            }
        }
    }

    public partial class PatientApptBLL
    {
        public bool IsAssociatedWithGroup => GroupAppointmentId.HasValue;
    }

    public enum PrepareRemovePatientApptResultType
    {
        Success,
        Warning,
        Error
    }

    /// <summary>Whether a patient can leave a group appointment, and what to tell the user.</summary>
    public class PrepareRemovePatientApptResult
    {
        public List<string> ErrorMessages { get; } = new List<string>();

        public List<string> WarningMessages { get; } = new List<string>();

        public PrepareRemovePatientApptResultType Result =>
            ErrorMessages.Count > 0 ? PrepareRemovePatientApptResultType.Error
            : WarningMessages.Count > 0 ? PrepareRemovePatientApptResultType.Warning
            : PrepareRemovePatientApptResultType.Success;

        public string Message => string.Join(" ", ErrorMessages.Concat(WarningMessages));
    }

    public partial class GroupApptBLL
    {
        private readonly List<PatientApptBLL> removed = new List<PatientApptBLL>();

        public AppointmentSeriesBLL Series =>
            AppointmentSeriesId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<AppointmentSeriesBLL>(AppointmentSeriesId.Value) : null;

        /// <summary>Gives the group's time, place, type, status and resources to its patients' appointments and saves them.</summary>
        public void ApplyChangestToPatientAppts(TransBLL trans)
        {
            foreach (PatientApptBLL p in AllPatientAppointments)
            {
                p.StartDate = StartDate;
                p.EndDate = EndDate;
                p.Length = Length;
                p.DivisionId = DivisionId;
                p.AppointmentTypeId = AppointmentTypeId;
                p.LocationId = LocationId;
                if (ApptStatus != AppointmentStatus.Active)
                    p.ApptStatus = ApptStatus;
                p.DivisionAccessIdStorage = DivisionAccessIdStorage;
                p.CommonFieldsSetter = CommonFieldsSetter;
                if (p.Dirty)
                    p.Save(trans);
            }
        }

        /// <summary>A patient who has checked in cannot be taken out of the group.</summary>
        public PrepareRemovePatientApptResult PrepareRemovePatientAppt(PatientApptBLL patientAppt)
        {
            var result = new PrepareRemovePatientApptResult();
            if (patientAppt.CheckIn.HasValue)
                result.ErrorMessages.Add(string.Format("{0} has checked in to the appointment on {1:MM/dd/yy hh:mm tt}.", patientAppt.PatientDisplayName, StartDate));
            if (!patientAppt.LockAndReport().AcquiredLock)
                result.ErrorMessages.Add(string.Format("The appointment of {0} is in use by another user.", patientAppt.PatientDisplayName));
            return result;
        }

        /// <summary>Takes the patient's appointment out of the group: the next save deletes it.</summary>
        public void RemovePatientAppt(PatientApptBLL patientAppt)
        {
            AllPatientAppointments.Remove(patientAppt);
            removed.Add(patientAppt);
        }

        public void SetPatientAppointmentStatusToActive(TransBLL trans)
        {
            foreach (PatientApptBLL p in AllPatientAppointments)
            {
                p.ApptStatus = AppointmentStatus.Active;
                p.CancellationReasonId = null;
                p.CommonFieldsSetter = CommonFieldsSetter;
                p.Save(trans);
            }
        }

        /// <summary>
        /// Adds an appointment for the patient; at the type's maximum, maxReached is asked first and a
        /// cancel leaves the group as it was (null).
        /// </summary>
        public PatientApptBLL AddPatientAppt(PatientBLL patient, Action<CancelEventArgs> maxReached)
        {
            int? max = AppointmentTypeId.HasValue ? new EntityFinder(ConnectionString).SafeLoad<AppointmentTypeBLL>(AppointmentTypeId.Value)?.DefaultMax : null;
            if (max.HasValue && AllPatientAppointments.Count(p => p.ApptStatus != AppointmentStatus.Cancelled) >= max.Value)
            {
                var cancel = new CancelEventArgs();
                maxReached(cancel);
                if (cancel.Cancel)
                    return null;
            }
            var appt = New<PatientApptBLL>(ConnectionString);
            appt.CommonFieldsSetter = CommonFieldsSetter;
            appt.PatientId = patient.PatientId;
            appt.PatientDisplayName = patient.DisplayName;
            appt.StartDate = StartDate;
            appt.EndDate = EndDate;
            appt.Length = Length;
            appt.DivisionId = DivisionId;
            appt.AppointmentTypeId = AppointmentTypeId;
            appt.LocationId = LocationId;
            appt.ApptStatus = AppointmentStatus.Active;
            appt.SchedulingSource = SchedulingSource;
            appt.WalkIn = false;
            appt.RestrictedAccess = false;
            appt.DivisionAccessIdStorage = DivisionAccessIdStorage;
            AllPatientAppointments.Add(appt);
            return appt;
        }

        protected override void OnSaved(TransBLL trans)
        {
            removed.ForEach(p => p.Delete(trans));
            removed.Clear();
        }
    }

    public partial class AppointmentSeriesBLL
    {
        public BindingListCachedDelete<GroupApptBLL> GroupAppts => Children<GroupApptBLL>("APPOINTMENT_SERIES_ID");

        /// <summary>The series' recurrence, kept as XML in RecurrencePatternStorage.</summary>
        public RecurrencePattern RecurrencePattern
        {
            get => RecurrencePatternStorage == null ? null
                : (RecurrencePattern)new XmlSerializer(typeof(RecurrencePattern)).Deserialize(new MemoryStream(RecurrencePatternStorage));
            set
            {
                if (value == null)
                {
                    RecurrencePatternStorage = null;
                    return;
                }
                var stream = new MemoryStream();
                new XmlSerializer(typeof(RecurrencePattern)).Serialize(stream, value);
                RecurrencePatternStorage = stream.ToArray();
            }
        }

        public void ClearRecurrence()
        {
            RecurrencePattern = null;
        }
    }

    public enum RecurrenceType
    {
        Daily,
        Weekly,
        Monthly,
    }

    public enum EndType
    {
        Occurrences,
        Date
    }

    public enum DayRecurrencePattern
    {
        Days,
        Weekday
    }

    public enum WeekOfMonth
    {
        [Description("First")] First = 0,
        [Description("Second")] Second = 1,
        [Description("Third")] Third = 2,
        [Description("Fourth")] Fourth = 3,
        [Description("Last")] Last = 4
    }

    public enum MonthlyRecurrenceType
    {
        DayXOfEveryYMonths,
        XWeekdayOfEveryYMonths
    }

    /// <summary>When the appointments of a series fall (members as the UI's RecurrencePatternModel holds them).</summary>
    public class RecurrencePattern : IValidation
    {
        private const int MaxDates = 500;

        public DateTime? StartDate { get; set; }
        public RecurrenceType RecurrenceType { get; set; }
        public int? RecurrenceFrequencyDays { get; set; }
        public int? RecurrenceFrequencyWeeks { get; set; }
        public bool EveryWeekday { get; set; }
        public DayRecurrencePattern DayRecurrencePattern { get; set; }
        public EndType EndType { get; set; }
        public int? Occurrences { get; set; }
        public DateTime? EndByDate { get; set; }
        public bool? MondayChosenForWeekly { get; set; }
        public bool? TuesdayChosenForWeekly { get; set; }
        public bool? WednesdayChosenForWeekly { get; set; }
        public bool? ThursdayChosenForWeekly { get; set; }
        public bool? FridayChosenForWeekly { get; set; }
        public bool? SaturdayChosenForWeekly { get; set; }
        public bool? SundayChosenForWeekly { get; set; }
        public MonthlyRecurrenceType? MonthlyRecurrenceType { get; set; }
        public int? DayMonthly { get; set; }
        public int? EveryXMonths { get; set; }
        public WeekOfMonth? DayForWeekdayByMonthly { get; set; }
        public DayOfWeek? WeekdayMonthly { get; set; }
        public int? EveryXMonthsByWeekday { get; set; }

        [XmlIgnore]
        public IList<BaseValidationError> ValidationErrors { get; } = new List<BaseValidationError>();

        public bool Validate()
        {
            ValidationErrors.Clear();
            if (!StartDate.HasValue)
                ValidationErrors.Add(new BaseValidationError("The recurrence needs a start date."));
            if (EndType == EndType.Occurrences && Occurrences.GetValueOrDefault() < 1)
                ValidationErrors.Add(new BaseValidationError("The recurrence needs at least one occurrence."));
            if (EndType == EndType.Date && (!EndByDate.HasValue || EndByDate < StartDate?.Date))
                ValidationErrors.Add(new BaseValidationError("The recurrence must end on or after its start."));
            if (RecurrenceType == RecurrenceType.Daily && DayRecurrencePattern == DayRecurrencePattern.Days && RecurrenceFrequencyDays.GetValueOrDefault() < 1)
                ValidationErrors.Add(new BaseValidationError("Days between appointments must be at least 1."));
            if (RecurrenceType == RecurrenceType.Weekly && (RecurrenceFrequencyWeeks.GetValueOrDefault() < 1 || WeekDays().Count == 0))
                ValidationErrors.Add(new BaseValidationError("A weekly recurrence needs at least one day every 1 or more weeks."));
            if (RecurrenceType == RecurrenceType.Monthly)
            {
                bool byDay = MonthlyRecurrenceType != Appointment.MonthlyRecurrenceType.XWeekdayOfEveryYMonths;
                if (byDay ? DayMonthly.GetValueOrDefault() < 1 || DayMonthly > 31 || EveryXMonths.GetValueOrDefault() < 1
                          : !DayForWeekdayByMonthly.HasValue || !WeekdayMonthly.HasValue || EveryXMonthsByWeekday.GetValueOrDefault() < 1)
                    ValidationErrors.Add(new BaseValidationError("The monthly recurrence is incomplete."));
            }
            return ValidationErrors.Count == 0;
        }

        /// <summary>The days the appointments fall on, from the start, in order.</summary>
        public IList<DateTime> GetDates()
        {
            if (!Validate())
                throw new InvalidOperationException(string.Join(" ", ValidationErrors.Select(e => e.Message)));
            var dates = new List<DateTime>();
            DateTime start = StartDate.Value.Date;
            bool Done(DateTime d) => dates.Count >= MaxDates || (EndType == EndType.Occurrences ? dates.Count >= Occurrences : d > EndByDate.Value.Date);
            if (RecurrenceType == RecurrenceType.Daily)
            {
                bool weekdays = EveryWeekday || DayRecurrencePattern == DayRecurrencePattern.Weekday;
                for (DateTime d = start; !Done(d); d = d.AddDays(weekdays ? 1 : RecurrenceFrequencyDays.Value))
                    if (!weekdays || (d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday))
                        dates.Add(d);
            }
            else if (RecurrenceType == RecurrenceType.Weekly)
            {
                var days = WeekDays();
                DateTime weekStart = start.AddDays(-(int)start.DayOfWeek);
                for (DateTime w = weekStart; !Done(w); w = w.AddDays(7 * RecurrenceFrequencyWeeks.Value))
                    for (int i = 0; i < 7 && !Done(w.AddDays(i)); i++)
                        if (w.AddDays(i) >= start && days.Contains(w.AddDays(i).DayOfWeek))
                            dates.Add(w.AddDays(i));
            }
            else
            {
                bool byDay = MonthlyRecurrenceType != Appointment.MonthlyRecurrenceType.XWeekdayOfEveryYMonths;
                int every = byDay ? EveryXMonths.Value : EveryXMonthsByWeekday.Value;
                for (DateTime m = new DateTime(start.Year, start.Month, 1); ; m = m.AddMonths(every))
                {
                    DateTime d = byDay ? m.AddDays(Math.Min(DayMonthly.Value, DateTime.DaysInMonth(m.Year, m.Month)) - 1) : NthWeekday(m);
                    if (Done(d))
                        break;
                    if (d >= start)
                        dates.Add(d);
                }
            }
            return dates;
        }

        private DateTime NthWeekday(DateTime month)
        {
            DateTime first = month.AddDays(((int)WeekdayMonthly.Value - (int)month.DayOfWeek + 7) % 7);
            if (DayForWeekdayByMonthly != WeekOfMonth.Last)
                return first.AddDays(7 * (int)DayForWeekdayByMonthly.Value);
            DateTime last = first;
            while (last.AddDays(7).Month == month.Month)
                last = last.AddDays(7);
            return last;
        }

        private List<DayOfWeek> WeekDays()
        {
            var days = new List<DayOfWeek>();
            if (SundayChosenForWeekly == true) days.Add(DayOfWeek.Sunday);
            if (MondayChosenForWeekly == true) days.Add(DayOfWeek.Monday);
            if (TuesdayChosenForWeekly == true) days.Add(DayOfWeek.Tuesday);
            if (WednesdayChosenForWeekly == true) days.Add(DayOfWeek.Wednesday);
            if (ThursdayChosenForWeekly == true) days.Add(DayOfWeek.Thursday);
            if (FridayChosenForWeekly == true) days.Add(DayOfWeek.Friday);
            if (SaturdayChosenForWeekly == true) days.Add(DayOfWeek.Saturday);
            return days;
        }
    }

    /// <summary>Which appointments a change to one appointment of a series may reach, and carrying it to them.</summary>
    public class ApptSeriesChangeHelper
    {
        private readonly AppointmentBLL appt;
        private readonly RecurrencePattern recurrence;
        private readonly AppointmentChangeSource changeSource;

        public ApptSeriesChangeHelper(AppointmentBLL appt, RecurrencePattern recurrence, AppointmentChangeSource changeSource,
            IEntityFinder finder, IEntityFactory entityFactory)
        {
            this.appt = appt;
            this.recurrence = recurrence;
            this.changeSource = changeSource;
        }

        /// <summary>A new recurrence changes the series; a change on the same day may be carried to the rest; else only this one.</summary>
        public AllowableAppointmentChange GetAllowableChange()
        {
            if (!appt.IsPartOfASeries)
                return AllowableAppointmentChange.Single;
            if (recurrence != null)
                return AllowableAppointmentChange.Recurrence;
            return appt.DayChanged ? AllowableAppointmentChange.Single : AllowableAppointmentChange.AppointmentChange;
        }

        /// <summary>Gives each appointment the start and end times of day and the details of the changed one.</summary>
        public List<AppointmentBLL> ChangeAppointments(List<AppointmentBLL> appointments)
        {
            foreach (AppointmentBLL a in appointments)
            {
                a.StartDate = a.StartDate.Value.Date + appt.StartDate.Value.TimeOfDay;
                a.EndDate = a.StartDate + (appt.EndDate - appt.StartDate);
                a.Subject = appt.Subject;
                a.Note = appt.Note;
                a.LocationId = appt.LocationId;
                a.DivisionAccessIdStorage = appt.DivisionAccessIdStorage;
                if (a is PatientApptBLL p && appt is PatientApptBLL ap)
                {
                    p.AppointmentTypeId = ap.AppointmentTypeId;
                    p.Length = ap.Length;
                    p.PrimaryProviderId = ap.PrimaryProviderId;
                    p.ProviderOfRecordId = ap.ProviderOfRecordId;
                }
                else if (a is GroupApptBLL g && appt is GroupApptBLL ag)
                {
                    g.AppointmentTypeId = ag.AppointmentTypeId;
                    g.Length = ag.Length;
                    g.ApptLabel = ag.ApptLabel;
                }
                else if (a is AdminApptBLL ad && appt is AdminApptBLL aad)
                    ad.AdminApptTypeId = aad.AdminApptTypeId;
            }
            return appointments;
        }
    }
}
