// Stand-in for the framework's appointment manager: checks an appointment against the schedule (its exceptions) and books, changes, cancels or deletes it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Scheduling
{
    /// <summary>Something about an appointment's place in the schedule the user must know: an error stops it, a warning needs confirming.</summary>
    public class SchedulingException
    {
        public SchedulingException(string message, SchedulingExceptionLevel level)
        {
            Message = message;
            Level = level;
        }

        public string Message { get; }

        public SchedulingExceptionLevel Level { get; }
    }

    /// <summary>
    /// Hands the schedule exceptions an appointment meets to the caller, who cancels the booking
    /// (CancelEventArgs.Cancel) or lets it go on; the booking is then saved.
    /// </summary>
    public delegate void SchedulingExceptionsHandler(List<SchedulingException> exceptions, CancelEventArgs cancelArg);

    public class AppointmentMgrSvc
    {
        private readonly ITransFactory transFactory;
        private readonly IEntityFinder finder;
        private readonly IEntityFactory entityFactory;

        public AppointmentMgrSvc(ITransFactory transFactory, IEntityFinder finder, IEntityFactory entityFactory)
        {
            this.transFactory = transFactory;
            this.finder = finder;
            this.entityFactory = entityFactory;
        }

        public void NewAppointment(AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            using (TransBLL trans = transFactory.CreateTrans())
            {
                if (NewAppointment(trans, appt, handler))
                    trans.Commit();
            }
        }

        /// <summary>Books the appointment in the transaction unless the handler cancels; true when booked.</summary>
        public bool NewAppointment(TransBLL trans, AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            return CheckAndSave(trans, new List<AppointmentBLL> { appt }, handler);
        }

        public void NewAppointmentSeries(RecurrencePattern recurrence, AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            using (TransBLL trans = transFactory.CreateTrans())
            {
                if (NewAppointmentSeries(trans, recurrence, appt, handler))
                    trans.Commit();
            }
        }

        /// <summary>
        /// Books an appointment on each day of the recurrence (the given one on the first) in a new
        /// series, unless the handler cancels on the exceptions of them all.
        /// </summary>
        public bool NewAppointmentSeries(TransBLL trans, RecurrencePattern recurrence, AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            IList<DateTime> dates = recurrence.GetDates();
            TimeSpan length = appt.EndDate.Value - appt.StartDate.Value;
            TimeSpan time = appt.StartDate.Value.TimeOfDay;
            var appts = new List<AppointmentBLL>();
            foreach (DateTime day in dates)
            {
                AppointmentBLL a = appts.Count == 0 ? appt : (AppointmentBLL)appt.CreateTemplate(false);
                a.StartDate = day + time;
                a.EndDate = a.StartDate + length;
                appts.Add(a);
            }
            var series = entityFactory.Create<AppointmentSeriesBLL>();
            series.Name = string.IsNullOrEmpty(appt.Subject) ? "Series" : appt.Subject.Length > 40 ? appt.Subject.Substring(0, 40) : appt.Subject;
            series.ShowInList = true;
            series.Active = true;
            series.DivisionId = (appt as PatientApptBLL)?.DivisionId ?? (appt as GroupApptBLL)?.DivisionId;
            series.RecurrencePattern = recurrence;
            series.CommonFieldsSetter = appt.CommonFieldsSetter;
            List<SchedulingException> exceptions = appts.SelectMany(a => Check(trans, a, appts)).ToList();
            var cancel = new CancelEventArgs();
            handler(exceptions, cancel);
            if (cancel.Cancel)
                return false;
            series.Save(trans);
            foreach (AppointmentBLL a in appts)
            {
                a.AppointmentSeriesId = series.AppointmentSeriesId;
                Save(trans, a);
            }
            return true;
        }

        public bool ChangeAppointment(TransBLL trans, AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            return CheckAndSave(trans, new List<AppointmentBLL> { appt }, handler);
        }

        /// <summary>Cancels the appointment (and a group's patients): cancelling meets no schedule exception.</summary>
        public bool CancelAppointment(TransBLL trans, AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            var cancel = new CancelEventArgs();
            handler(new List<SchedulingException>(), cancel);
            if (cancel.Cancel)
                return false;
            appt.ApptStatus = AppointmentStatus.Cancelled;
            if (appt is GroupApptBLL group)
                group.AllPatientAppointments.ForEach(p => p.ApptStatus = AppointmentStatus.Cancelled);
            Save(trans, appt);
            return true;
        }

        public bool DeleteAppointment(TransBLL trans, AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            var cancel = new CancelEventArgs();
            handler(new List<SchedulingException>(), cancel);
            if (cancel.Cancel)
                return false;
            if (appt is GroupApptBLL group)
                group.AllPatientAppointments.ToList().ForEach(p => p.Delete(trans));
            appt.Delete(trans);
            return true;
        }

        /// <summary>Hands the exceptions a bumped appointment would meet if made active again; saves nothing.</summary>
        public void UnbumpScheduleCheck(AppointmentBLL appt, SchedulingExceptionsHandler handler)
        {
            using (TransBLL trans = transFactory.CreateTrans())
            {
                var exceptions = Check(trans, appt, new List<AppointmentBLL> { appt });
                trans.Commit();
                handler(exceptions, new CancelEventArgs());
            }
        }

        private bool CheckAndSave(TransBLL trans, List<AppointmentBLL> appts, SchedulingExceptionsHandler handler)
        {
            List<SchedulingException> exceptions = appts.SelectMany(a => Check(trans, a, appts)).ToList();
            var cancel = new CancelEventArgs();
            handler(exceptions, cancel);
            if (cancel.Cancel)
                return false;
            appts.ForEach(a => Save(trans, a));
            return true;
        }

        private static void Save(TransBLL trans, AppointmentBLL appt)
        {
            if (appt is GroupApptBLL group)
                group.AllPatientAppointments.ForEach(p =>
                {
                    p.CommonFieldsSetter = appt.CommonFieldsSetter;
                    if (p.AppointmentSeriesId == null)
                        p.AppointmentSeriesId = appt.AppointmentSeriesId;
                });
            appt.Save(trans);
            if (appt is GroupApptBLL saved)
                saved.ApplyChangestToPatientAppts(trans);
        }

        /// <summary>
        /// The schedule exceptions of an appointment: it ends before it starts or books a resource that
        /// cannot be scheduled (errors); it falls on a holiday, or a resource or the patient is already
        /// booked then (warnings). A cancelled appointment meets none.
        /// </summary>
        public List<SchedulingException> Check(TransBLL trans, AppointmentBLL appt, List<AppointmentBLL> booking)
        {
            var exceptions = new List<SchedulingException>();
            if (appt.ApptStatus == AppointmentStatus.Cancelled || !appt.StartDate.HasValue || !appt.EndDate.HasValue)
                return exceptions;
            DateTime start = appt.StartDate.Value, end = appt.EndDate.Value;
            if (end <= start)
            {
                exceptions.Add(new SchedulingException(string.Format("The appointment on {0:MM/dd/yy hh:mm tt} ends before it starts.", start), SchedulingExceptionLevel.Error));
                return exceptions;
            }
            foreach (HolidayBLL holiday in EntityBase.Search<HolidayBLL>(trans, "", new[]
                     {
                         new Predicate("HOLIDAY_DATE", Operator.GreaterThanEqual, start.Date),
                         new Predicate("HOLIDAY_DATE", Operator.LessThan, start.Date.AddDays(1))
                     }))
                exceptions.Add(new SchedulingException(string.Format("{0:MM/dd/yy} is a holiday ({1}).", start, holiday.Name), SchedulingExceptionLevel.Warning));

            var others = EntityBase.Search<AppointmentBLL>(trans, "START_DATE", new[]
                {
                    new Predicate("START_DATE", Operator.LessThan, end),
                    new Predicate("END_DATE", Operator.GreaterThan, start),
                    new Predicate("APPT_STATUS", Operator.NotEqual, AppointmentStatus.Cancelled)
                })
                .Where(o => o.AppointmentId != appt.AppointmentId && booking.All(b => b.AppointmentId == null || b.AppointmentId != o.AppointmentId))
                .Where(o => !(appt is GroupApptBLL g && o is PatientApptBLL p && p.GroupAppointmentId == g.AppointmentId))
                .Where(o => !(o is GroupApptBLL og && appt is PatientApptBLL ap && ap.GroupAppointmentId == og.AppointmentId))
                .ToList();
            foreach (int accessId in appt.DivisionAccessIDs.Distinct())
            {
                DivisionAccessBLL access = EntityBase.Search<DivisionAccessBLL>(trans, "", new[] { new Predicate("DIVISION_ACCESS_ID", Operator.Equal, accessId) }).FirstOrDefault();
                string name = ResourceName(trans, access, accessId);
                if (access == null || access.Active == false || access.Schedulable == false)
                {
                    exceptions.Add(new SchedulingException(string.Format("{0} cannot be scheduled.", name), SchedulingExceptionLevel.Error));
                    continue;
                }
                AppointmentBLL taken = others.FirstOrDefault(o => o.DivisionAccessIDs.Contains(accessId) && !(o is PatientApptBLL op && op.GroupAppointmentId.HasValue));
                if (taken != null)
                    exceptions.Add(new SchedulingException(
                        string.Format("{0} is already booked from {1:MM/dd/yy hh:mm tt} to {2:hh:mm tt}.", name, taken.StartDate, taken.EndDate), SchedulingExceptionLevel.Warning));
            }
            if (appt is PatientApptBLL pat)
            {
                AppointmentBLL taken = others.OfType<PatientApptBLL>().FirstOrDefault(o => o.PatientId == pat.PatientId);
                if (taken != null)
                    exceptions.Add(new SchedulingException(
                        string.Format("The patient already has an appointment from {0:MM/dd/yy hh:mm tt} to {1:hh:mm tt}.", taken.StartDate, taken.EndDate), SchedulingExceptionLevel.Warning));
            }
            return exceptions;
        }

        private static string ResourceName(TransBLL trans, DivisionAccessBLL access, int accessId)
        {
            int? userId = access?.DravivelUserId;
            DravivelUserBLL user = userId.HasValue
                ? EntityBase.Search<DravivelUserBLL>(trans, "", new[] { new Predicate("DRAVIVEL_USER_ID", Operator.Equal, userId) }).FirstOrDefault()
                : null;
            return user?.DisplayName ?? "Resource " + accessId;
        }
    }

    /// <summary>Whether the recurrence of an appointment's series may be changed or removed.</summary>
    public class RecurrenceProceedChecker
    {
        public RecurrenceProceedChecker()
        {
        }

        /// <summary>The checks need no clock; the time service is taken as the callers give it.</summary>
        public RecurrenceProceedChecker(Util.ITimeSvc timeSvc)
        {
        }

        /// <summary>As CanProceedWithRecurrenceChange, telling onError the reasons it may not (nothing when it may).</summary>
        public void CanProceedWithRecurrenceChange(AppointmentBLL appt, Action<string> onError)
        {
            List<string> errors = CanProceedWithRecurrenceChange(appt);
            if (errors.Count > 0)
                onError(string.Join(" ", errors));
        }

        /// <summary>The reasons it may not: it is cancelled, or an appointment from it on has a checked-in patient.</summary>
        public List<string> CanProceedWithRecurrenceChange(AppointmentBLL appt)
        {
            var errors = new List<string>();
            if (appt.ApptStatus == AppointmentStatus.Cancelled)
                errors.Add("The recurrence of a cancelled appointment cannot be changed.");
            var appts = new List<AppointmentBLL> { appt };
            appts.AddRange(appt.GetAllFutureAppointmentsInSeries());
            foreach (AppointmentBLL a in appts)
            {
                var patients = a is GroupApptBLL g ? g.AllPatientAppointments : a is PatientApptBLL p ? new List<PatientApptBLL> { p } : new List<PatientApptBLL>();
                if (patients.Any(p => p.CheckIn.HasValue))
                    errors.Add(string.Format("A patient has checked in to the appointment on {0:MM/dd/yy hh:mm tt}.", a.StartDate));
            }
            return errors;
        }
    }
}
