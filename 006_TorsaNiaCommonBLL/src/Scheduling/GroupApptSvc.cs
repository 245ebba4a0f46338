/*
 * Adds patients to group appointments and removes them, either for one appointment or for it plus
 * every later appointment in its series. Each public entry point loads the appointment and checks
 * the current user's division access. It then gathers the affected appointments into one shared
 * list and changes them inside a single transaction. The collected scheduling exceptions, together
 * with the hash the caller last saw, go to ScheduleExceptionEvaluator. Appointments are saved and
 * committed only for the results each method accepts; otherwise the transaction is left
 * uncommitted and the exceptions are returned so the caller can confirm.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.ResponseError;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TorsaNia.Common.BLL.Scheduling
{
    /// <summary>
    /// Works for a single current user, supplied through the CurrentUser-marked constructor
    /// argument, and every entry point checks access against that user.
    /// </summary>
    public class GroupApptSvc : IGroupApptSvc
    {
        private readonly IEntityFinder finder;
        private readonly ITransFactory transFactory;
        private readonly ITimeSvc timeSvc;
        private readonly ScheduleExceptionEvaluator exceptionEvaluator;
        private readonly DravivelUserBLL currentUser;

        public GroupApptSvc(IEntityFinder finder, 
                            ITransFactory transFactory, 
                            ITimeSvc timeSvc, 
                            ScheduleExceptionEvaluator exceptionEvaluator, 
                            [CurrentUser] DravivelUserBLL currentUser)
        {
            this.finder = finder;
            this.transFactory = transFactory;
            this.timeSvc = timeSvc;
            this.exceptionEvaluator = exceptionEvaluator;
            this.currentUser = currentUser;
        }

        /// <summary>
        /// Gets all group appts in a series.  Pass in an appt id to leave that GroupAppt out of the list.
        /// </summary>
        public List<GroupApptBLL> GetListFromSeries(int apptSeriesId, int? apptId)
        {
            // Selects every appointment in the series; when apptId is given, a second predicate
            // drops that one appointment.
            var preds = new List<Predicate>
            {
                new Predicate(
                    "APPOINTMENT_SERIES_ID",
                    Operator.OP_EQUALS,
                    apptSeriesId)
            };

            if (apptId.HasValue)
            {
                preds.Add(new Predicate("APPOINTMENT_ID", Operator.OP_NOT_EQUALS, apptId));
            }

            // Division access is checked after the search, per row; an appointment with no
            // division is tested as division -1.
            return finder.Search<GroupApptBLL>("START_DATE", preds.ToArray())
                         .Where(a => currentUser.CanAccessDivision(a.DivisionId.GetValueOrDefault(-1)))
                         .ToList();
        }

        /// <summary>
        /// Removes the patient from the appointment, and from the rest of the series when asked,
        /// and commits only when the evaluator returns Success.
        /// </summary>
        public SchedulingOutcome RemovePatient(int groupApptId, int patientId, bool removeFromSeries, int previousHash)
        {
            var targetAppointments = new List<GroupApptBLL>();
            var appt = GetAppt(groupApptId, targetAppointments);
            if (appt == null)
            {
                return new SchedulingOutcome(
                    new NotFoundError(typeof(GroupApptBLL), groupApptId));
            }

            if (!currentUser.CanAccessDivision(appt.DivisionId.GetValueOrDefault(-1)))
            {
                return new SchedulingOutcome(
                    new ForbiddenError(appt, groupApptId));
            }

            // With removeFromSeries set, later appointments in the series join the list; it
            // already holds the target appointment, added by GetAppt.
            AddSeriesToTargetAppts(removeFromSeries, appt, targetAppointments);

            var newSchedExceptions = new List<SchedulingException>();

            using (var trans = transFactory.CreateTrans())
            {
                foreach (var a in targetAppointments)
                {
                    // Looks up this patient's booking in the appointment; appointments without one
                    // are skipped but are still saved with the rest on success.
                    var p = finder.Search<PatientApptBLL>("", new Predicate("GROUP_APPOINTMENT_ID", Operator.OP_EQUALS, a.AppointmentId),
                                                              new Predicate("PATIENT_ID", Operator.OP_EQUALS, patientId))
                                    .FirstOrDefault();
                    if (p != null)
                    {
                        trans.LockedObjects.Add(a);
                        trans.LockedObjects.Add(p);
                        var ctResult = a.PrepareRemovePatientAppt(p);
                        // Stops at the first appointment whose removal reports an error. Because
                        // the error stays in the list, the evaluator returns SchedulingError and
                        // nothing is saved.
                        if (!ConvertToScheduleExceptions(ctResult, newSchedExceptions)) { break; }
                        a.RemovePatientAppt(p);
                    }
                }

                // A warning-only result gives NeedsConfirmation unless previousHash matches the
                // hash of these warnings, so resubmitting the hash shown confirms the removal.
                var result = exceptionEvaluator.EvaluateSchedExceptions(previousHash, newSchedExceptions);
                if (result == SchedulingResult.Success)
                {
                    targetAppointments.ForEach(a => a.Save(trans));
                    trans.Commit();
                }

                return new SchedulingOutcome(result, newSchedExceptions);
            }
        }

        /// <summary>
        /// Copies the removal errors, then the warnings, into the shared list as scheduling
        /// exceptions, and returns true only when there were no errors. For example, 1 error and 2
        /// warnings add 3 entries and return false.
        /// </summary>
        bool ConvertToScheduleExceptions(PrepareRemovePatientApptResult removeResult, List<SchedulingException> schedulingExceptions)
        {
            schedulingExceptions.AddRange(
                removeResult.ErrorMessages.Select(
                    err => new SchedulingException(
                        err,
                        SchedulingExceptionLevel.Error)));

            schedulingExceptions.AddRange(
               removeResult.WarningMessages.Select(
                   err => new SchedulingException(
                       err,
                       SchedulingExceptionLevel.Warning)));

            return removeResult.ErrorMessages.Count == 0;
        }

        /// <summary>
        /// Books each patient in the series' patient list onto the appointment, and onto later
        /// series appointments when addToSeries is set.
        /// </summary>
        public SchedulingOutcome AddFromSignUpSheet(int groupApptId, bool addToSeries, int previousHash)
        {
            var targetAppointments = new List<GroupApptBLL>();
            var appt = GetAppt(groupApptId, targetAppointments);
            if (appt == null)
            {
                return new SchedulingOutcome(
                    new NotFoundError(typeof(GroupApptBLL), groupApptId));
            }

            if (!currentUser.CanAccessDivision(appt.DivisionId.GetValueOrDefault(-1)))
            {
                return new SchedulingOutcome(
                    new ForbiddenError(appt, groupApptId));
            }

            var newSchedExceptions = new List<SchedulingException>();

            using (var trans = transFactory.CreateTrans())
            {
                // PatientId is read with .Value, so an entry without a patient id throws.
                foreach (var ps in appt.Series.AllPatientSeries)
                {
                    // All patients share targetAppointments, so each appointment is loaded once,
                    // locked and saved once however many patients are added.
                    var resError = AddPatient(trans, groupApptId, ps.PatientId.Value, addToSeries, targetAppointments, newSchedExceptions);
                    if (resError != null)
                    {
                        // The first lock conflict, missing appointment or missing patient ends the
                        // call without a commit.
                        return new SchedulingOutcome(resError);
                    }
                }

                var result = exceptionEvaluator.EvaluateSchedExceptions(previousHash, newSchedExceptions);
                if (result == SchedulingResult.Success ||
                    result == SchedulingResult.NeedsConfirmation)
                {
                    targetAppointments.ForEach(a => a.Save(trans));
                    trans.Commit();

                    // NeedsConfirmation is treated as a success because we want the website to notify 
                    // the user that they need to contact the patient via other means.
                    return new SchedulingOutcome(
                        SchedulingResult.Success,
                        new List<SchedulingException>());
                }
                else
                {
                    // Only SchedulingError reaches this branch, returning the collected exceptions
                    // uncommitted.
                    return new SchedulingOutcome(result, newSchedExceptions);
                }
            }
        }

        /// <summary>
        /// Books one patient in its own transaction and commits only on Success, so a full
        /// appointment's warning needs a confirmed hash here.
        /// </summary>
        public SchedulingOutcome AddPatient(int groupApptId, int patientId, bool addToSeries, int previousHash)
        {
            var newSchedExceptions = new List<SchedulingException>();
            var targetAppointments = new List<GroupApptBLL>();
            using (var trans = transFactory.CreateTrans())
            {
                var resError = AddPatient(trans, groupApptId, patientId, addToSeries, targetAppointments, newSchedExceptions);
                if (resError != null)
                {
                    return new SchedulingOutcome(resError);
                }                

                var result = exceptionEvaluator.EvaluateSchedExceptions(previousHash, newSchedExceptions);
                if (result == SchedulingResult.Success)
                {
                    targetAppointments.ForEach(a => a.Save(trans));
                    trans.Commit();
                }

                return new SchedulingOutcome(result, newSchedExceptions);
            }
        }

        public ResponseErrorBase AddPatient(
            TransBLL trans, 
            int groupApptId, 
            int patientId, 
            bool addToSeries, 
            List<GroupApptBLL> targetAppointments, 
            List<SchedulingException> newSchedExceptions)
        {
            // This method allows the caller to construct one transaction for multiple patients.  
            // See AddFromSignUpSheet.
            var appt = GetAppt(groupApptId, targetAppointments);
            if (appt == null)
            {
                return new NotFoundError(typeof(GroupApptBLL), groupApptId);
            }

            if (!currentUser.CanAccessDivision(appt.DivisionId.GetValueOrDefault(-1)))
            {
                return new ForbiddenError(appt, groupApptId);
            }

            // SafeLoad returns null for a missing patient, which becomes a NotFoundError instead
            // of an exception.
            var pat = finder.SafeLoad<PatientBLL>(patientId);
            if (pat == null)
            {
                return new NotFoundError(typeof(PatientBLL), patientId);
            }

            AddSeriesToTargetAppts(addToSeries, appt, targetAppointments);

            foreach (var a in targetAppointments)
            {
                // Every target appointment is added to the transaction's locked objects before the
                // patient is booked on it.
                trans.LockedObjects.Add(a);
                // Returns on the first appointment whose lock cannot be taken; earlier
                // appointments already hold the patient in memory but are not saved by the
                // callers.
                var resError = CompleteAddPatient(a, pat, newSchedExceptions);
                if (resError != null)
                {
                    return resError;
                }
            }

            return null;
        }

        /// <summary>
        /// Adds to targetAppointments each series appointment that starts strictly after
        /// timeSvc.Now, is not appt itself, and is not already listed. For example, with one past,
        /// one current and two future appointments, only the two future ones are added.
        /// </summary>
        public void AddSeriesToTargetAppts(
            bool series, 
            GroupApptBLL appt, 
            List<GroupApptBLL> targetAppointments)
        {
            if (!series) { return; }

            foreach (var ga in appt.Series.GroupAppts.Where(g => g.StartDate > timeSvc.Now && g.AppointmentId != appt.AppointmentId))
            {
                if (targetAppointments.All(a => a.AppointmentId != ga.AppointmentId))
                {
                    targetAppointments.Add(ga);
                }
            }
        }

        /// <summary>
        /// Takes the appointment's lock and adds the patient to it, returning null on success or an
        /// EditConflictLock when the lock is held elsewhere.
        /// </summary>
        public ResponseErrorBase CompleteAddPatient(GroupApptBLL appt, PatientBLL pat, List<SchedulingException> newSchedExceptions)
        {
            var lockResult = appt.LockAndReport();
            if (!lockResult.AcquiredLock)
            {
                return new EditConflictLock(appt, lockResult);
            }

            string maxMsg = "The maximum number of slots have been reached for group appointment on {0:MM/dd/yy hh:mm tt}.  Schedule anyway?";
            // AddPatientAppt calls this handler when the slot limit is reached; it records a
            // warning with the appointment's start time, which makes the evaluator ask for
            // confirmation.
            var pa = appt.AddPatientAppt(pat,
                (CancelEventArgs ce) =>
                {
                    newSchedExceptions.Add(
                        new SchedulingException(
                            String.Format(maxMsg, appt.StartDate),
                            SchedulingExceptionLevel.Warning));
                } // handle max reached
            );

            // AddPatientAppt can return null, so the scheduling source is set only on a booking
            // that was returned.
            if (pa != null)
            {
                pa.SchedulingSource = SchedulingSource.OnlineScheduler;
            }

            return null;
        }

        /// <summary>
        /// Returns the appointment with the given id, from targetAppointments when it is already
        /// there and otherwise from the finder, in which case it is appended to the list.
        /// </summary>
        public GroupApptBLL GetAppt(int groupApptId, List<GroupApptBLL> targetAppointments)
        {
            // if we already loaded this one, dont load it again.
            var a = targetAppointments.FirstOrDefault(t => t.AppointmentId == groupApptId);
            if (a != null)
            {
                return a;
            }

            a = finder.SafeLoad<GroupApptBLL>(groupApptId);
            if (a != null)
            {
                // Appending here puts the root appointment into the list that callers later save.
                targetAppointments.Add(a);
            }

            return a;
        }
    }
}
