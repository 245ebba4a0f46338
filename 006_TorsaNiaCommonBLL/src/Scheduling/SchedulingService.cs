/*
 * Coordinates appointment scheduling work: creating, changing, deleting, cancelling, restoring and
 * unbumping appointments, and replacing or removing a recurrence. An appointment manager does each
 * operation and reports scheduling exceptions through a callback. Most operations open a
 * transaction and lock each affected appointment with EnsureLocked, which registers it on the
 * transaction and refreshes it. They then pass each appointment to the manager, gather the
 * reported exceptions and stop looping once an error-level exception appears. The gathered
 * exceptions are evaluated against the caller's prevHash, and the transaction is committed only
 * when that evaluation yields Success; early returns leave it uncommitted. InternalDelete works
 * inside a transaction supplied by the caller, so the recurrence operations can delete and
 * recreate a series in one transaction.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Scheduling;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.ResponseError;
using TorsaNia.Common.BLL.Util.Locking;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.Common.BLL.Scheduling
{
    public class SchedulingService : ISchedulingService
    {
        /// <summary>
        /// Collaborators come from the constructor and are kept for the service's lifetime. Each
        /// appointment operation is handed to the manager, and the evaluator turns the collected
        /// exceptions into a result.
        /// </summary>
        private readonly AppointmentMgrSvc appointmentMgrSvc;
        private readonly ITransFactory transFactory;
        private readonly IEntityFinder finder;
        private readonly ScheduleExceptionEvaluator exceptionEvaluator;
        private readonly ILockHelper lockHelper;
        private readonly RecurrenceProceedChecker recProceedChecker;
        private readonly IEntityFactory entityFactory;

        public SchedulingService(AppointmentMgrSvc appointmentMgrSvc, ITransFactory transFactory, IEntityFinder finder, ScheduleExceptionEvaluator exceptionEvaluator, ILockHelper lockHelper, RecurrenceProceedChecker recProceedChecker, IEntityFactory entityFactory)
        {
            this.appointmentMgrSvc = appointmentMgrSvc;
            this.transFactory = transFactory;
            this.finder = finder;
            this.exceptionEvaluator = exceptionEvaluator;
            this.lockHelper = lockHelper;
            this.recProceedChecker = recProceedChecker;
            this.entityFactory = entityFactory;
        }

        /// <summary>
        /// Creates one appointment, or a series when a recurrence pattern is given; no transaction
        /// is opened here. The callback records the manager's exceptions and the evaluator's
        /// verdict, and cancelArg is passed through to the evaluator. If the manager never invokes
        /// the callback, the result stays Success and the exception list stays null.
        /// </summary>
        public SchedulingOutcome New(AppointmentBLL appt, int? prevHash, RecurrencePattern recurrence)
        {
            List<SchedulingException> newSchedExceptions = null;
            SchedulingResult res = SchedulingResult.Success;
            if (recurrence != null)
            {
                appointmentMgrSvc.NewAppointmentSeries(recurrence, appt, (newExceptions, cancelArg) =>
                {
                    newSchedExceptions = newExceptions;
                    res = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions, cancelArg);
                });
            }
            else
            {
                appointmentMgrSvc.NewAppointment(appt, (newExceptions, cancelArg) =>
                {
                    newSchedExceptions = newExceptions;
                    res = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions, cancelArg);
                });
            }

            return new SchedulingOutcome(res, newSchedExceptions);
        }

        public SchedulingOutcome Change(AppointmentBLL appt, int? prevHash, bool affectsRestOfSeries, AppointmentChangeSource changeSource)
        {
            if (affectsRestOfSeries)
            {
                return ChangeSeries(appt, prevHash, changeSource);
            }

            SchedulingResult res = SchedulingResult.Success;
            List<SchedulingException> newSchedExceptions = null;
            using (var trans = transFactory.CreateTrans())
            {
                // Runs before ChangeAppointment so that a group's patient appointments are updated
                // in the same transaction as the group itself.
                PropagateChangesIfGroup(trans, appt);
                appointmentMgrSvc.ChangeAppointment(trans, appt, (newExceptions, cancelArg) =>
                {
                    newSchedExceptions = newExceptions;
                    res = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions, cancelArg);
                });

                // If the callback is never invoked, res stays Success and the transaction is
                // committed with a null exception list.
                if (res == SchedulingResult.Success)
                {
                    trans.Commit();
                }

                return new SchedulingOutcome(res, newSchedExceptions);
            }
        }

        /// <summary>
        /// Applies a change made to startingAppt to every later, non-cancelled appointment of its
        /// series in one transaction. Two guards come first: the appointment must belong to a
        /// series, and ApptSeriesChangeHelper must report AppointmentChange as the allowable
        /// change. Either failure returns a validation error before any transaction is opened.
        /// </summary>
        public SchedulingOutcome ChangeSeries(AppointmentBLL startingAppt, int? prevHash, AppointmentChangeSource changeSource)
        {
            if (!startingAppt.IsPartOfASeries)
            {
                return new SchedulingOutcome(new ValidationErrors("Appointment is not part of series"));
            }

            ApptSeriesChangeHelper seriesChangeHelper = new ApptSeriesChangeHelper(startingAppt, null, changeSource, finder, this.entityFactory);
            if (seriesChangeHelper.GetAllowableChange() != AllowableAppointmentChange.AppointmentChange)
            {
                return new SchedulingOutcome(new ValidationErrors("Requested change cannot be made to the series"));
            }

            List<AppointmentBLL> affectedAppts = new List<AppointmentBLL>();
            // Cancelled appointments are excluded, so they are neither locked nor changed;
            // startingAppt itself is not in this list.
            affectedAppts.AddRange(startingAppt.GetAllFutureAppointmentsInSeries().Where(a => a.ApptStatus != AppointmentStatus.Cancelled));
            List<SchedulingException> newSchedExceptions = new List<SchedulingException>();
            using (var trans = transFactory.CreateTrans())
            {
                // All locks are taken before anything is modified, so a lock held by another user
                // aborts the whole series change with the transaction uncommitted.
                foreach (var appt in affectedAppts)
                {
                    var lockOutcome = this.EnsureLocked(trans, appt);
                    if (lockOutcome != null)
                    {
                        return lockOutcome;
                    }
                }

                // A second helper instance applies the change to the collected appointments, and
                // the list it returns replaces affectedAppts.
                affectedAppts = new ApptSeriesChangeHelper(startingAppt, null, changeSource, finder, this.entityFactory).ChangeAppointments(affectedAppts);
                // after modifications of the recurring appointments, the evaluation
                // of future appointments will include changes to the starting appointment
                affectedAppts.Add(startingAppt);

                // Each appointment is marked modified before the manager sees it. When a callback
                // reports an error-level exception, the manager is told to cancel and the loop
                // stops, leaving later appointments untouched; exceptions from earlier
                // appointments stay in the list.
                foreach (var appt in affectedAppts)
                {
                    PropagateChangesIfGroup(trans, appt);
                    appt.MarkModified();
                    bool shouldBreak = false;
                    appointmentMgrSvc.ChangeAppointment(trans, appt, (newExceptions, cancelArg) =>
                    {
                        newSchedExceptions.AddRange(newExceptions);
                        if (newExceptions.Any(e => e.Level == SchedulingExceptionLevel.SchedulingError))
                        {
                            shouldBreak = true;
                        }
                        cancelArg.Cancel = shouldBreak;
                    });
                    if (shouldBreak)
                    {
                        break;
                    }
                }

                // The whole accumulated list is evaluated once, with no cancel argument, and only
                // a Success result commits.
                var outcome = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions);
                if (outcome == SchedulingResult.Success)
                {
                    trans.Commit();
                }

                return new SchedulingOutcome(outcome, newSchedExceptions);
            }
        }

        /// <summary>
        /// Only group appointments carry patient appointments to update; for any other type this
        /// does nothing.
        /// </summary>
        private static void PropagateChangesIfGroup(TransBLL trans, AppointmentBLL appt)
        {
            if (appt is GroupApptBLL grpAppt)
            {
                grpAppt.ApplyChangestToPatientAppts(trans);
            }
        }

        /// <summary>
        /// Deletes one appointment, or it plus its later series members, in a transaction owned
        /// here, with the group-has-patients check enforced because deleteForRecurrence is false.
        /// On Success, CleanupSeries may clear the series recurrence of a group appointment before
        /// the single commit; any other result returns without committing.
        /// </summary>
        public SchedulingOutcome Delete(AppointmentBLL startingAppt, bool deleteSeries, int? prevHash)
        {
            using (var trans = transFactory.CreateTrans())
            {
                var ret = this.InternalDelete(trans, startingAppt, deleteSeries, prevHash, false);
                if (ret?.Result == SchedulingResult.Success)
                {
                    CleanupSeries(trans, startingAppt);
                    trans.Commit();
                }
                return ret;
            }
        }

        /// <summary>
        /// Deletes inside the caller's transaction and never commits; the caller decides from the
        /// returned Result. The starting appointment is processed first and later series members
        /// follow in ascending AppointmentId order. For example, with start id 10 and future ids 12
        /// and 11, the order is 10, 11, 12. Cancelled appointments are not filtered out.
        /// </summary>
        public SchedulingOutcome InternalDelete(TransBLL trans, AppointmentBLL startingAppt, bool deleteSeries, int? prevHash, bool deleteForRecurrence)
        {
            var appts = new List<AppointmentBLL>()
            {
                startingAppt
            };
            if (deleteSeries)
            {
                appts.AddRange(startingAppt.GetAllFutureAppointmentsInSeries().OrderBy(a => a.AppointmentId));
            }
            List<SchedulingException> newSchedExceptions = new List<SchedulingException>();
            foreach (var appt in appts)
            {
                var lockOutcome = this.EnsureLocked(trans, appt);
                if (lockOutcome != null)
                {
                    return lockOutcome;
                }

                // Outside recurrence replacement, a group that still holds patient appointments
                // stops the whole delete with an error outcome. Appointments earlier in the list
                // may already have gone to DeleteAppointment within the transaction; the caller's
                // Success check keeps them from being committed.
                if (!deleteForRecurrence && this.CheckGroupHasPatients(appt, out SchedulingOutcome patientSchedExceptions))
                {
                    return patientSchedExceptions;
                }

                // When replacing a recurrence, a group's patient appointments are detached first
                // and the accumulated exceptions are evaluated before deletion. A SchedulingError
                // stops here, while any other result lets the delete continue.
                if (deleteForRecurrence)
                {
                    CheckDeleteForRecurrence(trans, appt, newSchedExceptions);
                    var outcome = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions);
                    if (outcome == SchedulingResult.SchedulingError)
                    {
                        return new SchedulingOutcome(outcome, newSchedExceptions);
                    }
                }
                bool shouldBreak = false;
                appointmentMgrSvc.DeleteAppointment(trans, appt, (newExceptions, cancelArg) =>
                {
                    newSchedExceptions.AddRange(newExceptions);
                    if (newExceptions.Any(e => e.Level == SchedulingExceptionLevel.SchedulingError))
                    {
                        shouldBreak = true;
                    }
                    cancelArg.Cancel = shouldBreak;
                });
                if (shouldBreak)
                {
                    break;
                }
            }

            // The final result covers every exception collected, including those recorded by
            // CheckDeleteForRecurrence.
            return new SchedulingOutcome(exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions), newSchedExceptions);
        }

        /// <summary>
        /// Detaches every patient appointment from a group appointment, recording an error or
        /// warning exception for each removal reported as such; other result types add nothing.
        /// Non-group appointments are left alone. Removal still happens when errors were recorded,
        /// leaving the caller's evaluation to decide whether the transaction is committed.
        /// </summary>
        public void CheckDeleteForRecurrence(TransBLL trans, AppointmentBLL appt, List<SchedulingException> schedExceptions)
        {
            if (!(appt is GroupApptBLL grpApptBll))
            {
                return;
            }

            var apptsToRemove = new List<PatientApptBLL>();
            foreach (var ptAppt in grpApptBll.AllPatientAppointments)
            {
                // Queued before PrepareRemovePatientAppt runs, so the appointment is removed later
                // even when preparation reports an error.
                apptsToRemove.Add(ptAppt);
                PrepareRemovePatientApptResult result = grpApptBll.PrepareRemovePatientAppt(ptAppt);
                try
                {
                    if (result.Result == PrepareRemovePatientApptResultType.Error)
                    {
                        schedExceptions.Add(new SchedulingException(result.Message, SchedulingExceptionLevel.SchedulingError));
                    }
                    else if (result.Result == PrepareRemovePatientApptResultType.Warning)
                    {
                        schedExceptions.Add(new SchedulingException(result.Message, SchedulingExceptionLevel.Warning));
                    }
                }
                finally
                {
                    // Need to lock object so it will be released and we need to in case of dirty exit.
                    trans.LockedObjects.Add(ptAppt);
                }
            }

            // Have to operate on all patient appt at the one after all the above because getting the order requires the list remain unchanged
            apptsToRemove.ForEach(a => grpApptBll.RemovePatientAppt(a));
        }

        /// <summary>
        /// Returns true, with an error-level outcome, only for a group appointment that still has
        /// at least one patient appointment; every other case returns false with a null outcome.
        /// When the group has no StartDate, the date in the message is empty.
        /// </summary>
        public bool CheckGroupHasPatients(AppointmentBLL appt, out SchedulingOutcome schedulingOutcome)
        {
            schedulingOutcome = null;
            if (appt is GroupApptBLL grpApptBll && grpApptBll.AllPatientAppointments.Count > 0)
            {
                var newSchedExceptions = new List<SchedulingException>();
                newSchedExceptions.Add(new SchedulingException($"Group Appointment on {grpApptBll.StartDate?.ToShortDateString()} has patient appointments.", SchedulingExceptionLevel.SchedulingError));
                schedulingOutcome = new SchedulingOutcome(SchedulingResult.SchedulingError, newSchedExceptions);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The two remove types only take the given division access off the administrative
        /// appointments. Every other type is a real cancellation, which covers the rest of the
        /// series only for CancelFutureAppointments and passes no cancellation reason.
        /// </summary>
        public SchedulingOutcome CancelAdmin(int appointmentId, int? divAccessId, AdminApptCancelType cancelType, int? prevHash)
        {
            if (cancelType == AdminApptCancelType.RemoveFromAppointment || cancelType == AdminApptCancelType.RemoveFromFutureAppointments)
            {
                return RemoveFromAppt(appointmentId, divAccessId, cancelType, prevHash);
            }

            return Cancel(appointmentId, null, cancelType == AdminApptCancelType.CancelFutureAppointments, prevHash);
        }

        /// <summary>
        /// Loads the appointment as an administrative one and returns NotFoundError when SafeLoad
        /// gives null. divAccessId must have a value on this path, because Value is read for each
        /// appointment.
        /// </summary>
        private SchedulingOutcome RemoveFromAppt(int appointmentId, int? divAccessId, AdminApptCancelType cancelType, int? prevHash)
        {
            AdminApptBLL startingAppt = finder.SafeLoad<AdminApptBLL>(appointmentId);
            if (startingAppt == null)
            {
                return new SchedulingOutcome(new NotFoundError(typeof(AppointmentBLL), appointmentId));
            }

            List<AdminApptBLL> appts = new List<AdminApptBLL>() { startingAppt };
            if (cancelType == AdminApptCancelType.RemoveFromFutureAppointments)
            {
                // Later series members must all be AdminApptBLL, as Cast throws
                // InvalidCastException on any other type.
                appts.AddRange(startingAppt.GetAllFutureAppointmentsInSeries().Cast<AdminApptBLL>());
            }
            List<SchedulingException> newSchedExceptions = new List<SchedulingException>();
            using (var trans = transFactory.CreateTrans())
            {
                foreach (var appt in appts)
                {
                    var lockOutcome = this.EnsureLocked(trans, appt);
                    if (lockOutcome != null)
                    {
                        return lockOutcome;
                    }

                    // Validation runs after the access is removed. A failure returns the
                    // appointment's validation errors without committing, even if earlier
                    // appointments were already changed in the transaction.
                    appt.DivisionAccessIDs.Remove(divAccessId.Value);
                    if (!appt.Validate())
                    {
                        return new SchedulingOutcome(new ValidationErrors(appt));
                    }

                    bool shouldBreak = false;
                    appointmentMgrSvc.ChangeAppointment(trans, appt, (newExceptions, cancelArg) =>
                    {
                        newSchedExceptions.AddRange(newExceptions);
                        if (newExceptions.Any(e => e.Level == SchedulingExceptionLevel.SchedulingError))
                        {
                            shouldBreak = true;
                        }
                        cancelArg.Cancel = shouldBreak;
                    });
                    if (shouldBreak)
                    {
                        break;
                    }
                }

                var outcome = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions);
                if (outcome == SchedulingResult.Success)
                {
                    trans.Commit();
                }

                return new SchedulingOutcome(outcome, newSchedExceptions);
            }
        }

        /// <summary>
        /// Cancels the appointment, and with affectsRestOfSeries its later series members, in one
        /// transaction. Appointments that are already cancelled are still locked but skipped, so
        /// only those not yet cancelled reach CancelAppointment.
        /// </summary>
        public SchedulingOutcome Cancel(int appointmentId, int? cancellationReasonId, bool affectsRestOfSeries, int? prevHash)
        {
            if (!this.LoadAllAppts(appointmentId, affectsRestOfSeries, out List<AppointmentBLL> affectedAppts, out SchedulingOutcome outcome))
            {
                return outcome;
            }

            List<SchedulingException> newSchedExceptions = new List<SchedulingException>();
            using (var trans = transFactory.CreateTrans())
            {
                foreach (var appt in affectedAppts)
                {
                    var lockOutcome = this.EnsureLocked(trans, appt);
                    if (lockOutcome != null)
                    {
                        return lockOutcome;
                    }
                    if (appt.ApptStatus != AppointmentStatus.Cancelled)
                    {
                        // Only patient appointments receive the reason; a null id clears any
                        // reason they had.
                        this.SetCancellationReason(appt, cancellationReasonId);
                        bool shouldBreak = false;
                        appointmentMgrSvc.CancelAppointment(trans, appt, (newExceptions, cancelArg) =>
                        {
                            newSchedExceptions.AddRange(newExceptions);
                            if (newExceptions.Any(e => e.Level == SchedulingExceptionLevel.SchedulingError))
                            {
                                shouldBreak = true;
                            }
                            cancelArg.Cancel = shouldBreak;
                        });
                        if (shouldBreak)
                        {
                            break;
                        }
                    }
                }

                var evalOutcome = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions);
                if (evalOutcome == SchedulingResult.Success)
                {
                    trans.Commit();
                }

                return new SchedulingOutcome(evalOutcome, newSchedExceptions);
            }
        }

        /// <summary>
        /// Returns every non-Active appointment in the range to Active in one transaction. A
        /// patient appointment tied to a group needs that group to be Active, or an error naming
        /// its date is returned. For a group appointment, each patient appointment is locked and
        /// set Active before the group is.
        /// </summary>
        public SchedulingOutcome UndoCancel(int appointmentId, bool affectsRestOfSeries, int? prevHash)
        {
            if (!this.LoadAllAppts(appointmentId, affectsRestOfSeries, out List<AppointmentBLL> affectedAppts, out SchedulingOutcome outcome))
            {
                return outcome;
            }

            List<SchedulingException> newSchedExceptions = new List<SchedulingException>();
            using (var trans = transFactory.CreateTrans())
            {
                foreach (var appt in affectedAppts)
                {
                    var lockOutcome = this.EnsureLocked(trans, appt);
                    if (lockOutcome != null)
                    {
                        return lockOutcome;
                    }
                    if (appt.ApptStatus != AppointmentStatus.Active)
                    {
                        // Both helpers run before the status change, so a failure returns with the
                        // appointment's own status still unchanged.
                        if (!this.ClearCancellationReasonForPatAppt(appt, newSchedExceptions, out SchedulingOutcome clearPatApptReasonOutcome))
                        {
                            return clearPatApptReasonOutcome;
                        }

                        if (!this.ClearPatApptsInGroup(appt, trans, out SchedulingOutcome clearPatApptStatusOutcome))
                        {
                            return clearPatApptStatusOutcome;
                        }

                        appt.ApptStatus = AppointmentStatus.Active;
                        appt.MarkModified();
                        bool shouldBreak = false;
                        appointmentMgrSvc.ChangeAppointment(trans, appt, (newExceptions, cancelArg) =>
                        {
                            newSchedExceptions.AddRange(newExceptions);
                            if (newExceptions.Any(e => e.Level == SchedulingExceptionLevel.SchedulingError))
                            {
                                shouldBreak = true;
                            }
                            cancelArg.Cancel = shouldBreak;
                        });
                        if (shouldBreak)
                        {
                            break;
                        }
                    }
                }

                var evalOutcome = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions);
                if (evalOutcome == SchedulingResult.Success)
                {
                    trans.Commit();
                }

                return new SchedulingOutcome(evalOutcome, newSchedExceptions);
            }
        }

        /// <summary>
        /// Restores a single bumped appointment to Active. It is found by a search on
        /// APPOINTMENT_ID, and a patient appointment whose group is not Active is rejected before
        /// any transaction or lock is taken.
        /// </summary>
        public SchedulingOutcome UndoBump(int appointmentId, int? prevHash)
        {
            var appt = finder.Search<AppointmentBLL>("", true, new Predicate("APPOINTMENT_ID", Operator.Equals, appointmentId)).FirstOrDefault();
            if (appt == null)
            {
                return new SchedulingOutcome(new NotFoundError(typeof(AppointmentBLL), appointmentId));
            }

            List<SchedulingException> newSchedExceptions = new List<SchedulingException>();
            if (!this.ValidApptThatIsPartOfGroup(appt, newSchedExceptions, out SchedulingOutcome outcome))
            {
                return outcome;
            }

            using (var trans = transFactory.CreateTrans())
            {
                var lockOutcome = this.EnsureLocked(trans, appt);
                if (lockOutcome != null)
                {
                    return lockOutcome;
                }

                appt.ApptStatus = AppointmentStatus.Active;
                appt.MarkModified();

                SchedulingResult result = SchedulingResult.Success;
                // UnbumpScheduleCheck receives no transaction; its callback replaces the exception
                // list and sets the result through the evaluator. Any result other than Success
                // returns before saving or committing, although the status was already set to
                // Active in memory.
                appointmentMgrSvc.UnbumpScheduleCheck(appt, (newExceptions, cancelArg) =>
                {
                    newSchedExceptions = newExceptions;
                    result = exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions, cancelArg);
                });

                if (result != SchedulingResult.Success)
                {
                    return new SchedulingOutcome(result, newSchedExceptions);
                }

                // A group's patient appointments are reactivated in the transaction first, and the
                // appointment is then saved explicitly before the commit.
                if (appt is GroupApptBLL grpAppt)
                {
                    grpAppt.SetPatientAppointmentStatusToActive(trans);
                }

                appt.Save(trans);
                trans.Commit();
                return new SchedulingOutcome(result, newSchedExceptions);
            }
        }

        /// <summary>
        /// Turns a series into a single appointment: the starting appointment and its later series
        /// members are deleted, and one new appointment is created from a template of the starting
        /// appointment, all in one transaction. Errors from the recurrence checker and an
        /// appointment outside a series are both rejected before the transaction opens.
        /// </summary>
        public SchedulingOutcome RemoveRecurrence(AppointmentBLL startingAppt, int? prevHash)
        {
            var errors = this.recProceedChecker.CanProceedWithRecurrenceChange(startingAppt);
            if (errors.Count > 0)
            {
                return new SchedulingOutcome(new ValidationErrors(errors));
            }
            if (!startingAppt.IsPartOfASeries)
            {
                return new SchedulingOutcome(new ValidationErrors("Cannot remove recurrence from an appointment that is not part of a series."));
            }

            using (TransBLL trans = transFactory.CreateTrans())
            {
                // The template is taken before InternalDelete, which detaches patient appointments
                // from a group. Its status is copied from the starting appointment and its source
                // is set to Server, as are the sources of a group template's patient appointments.
                IAppointment templateAppt = startingAppt.CreateTemplate(false);
                templateAppt.ApptStatus = startingAppt.ApptStatus;
                templateAppt.SchedulingSource = SchedulingSource.Server;
                if (templateAppt is GroupApptBLL addAppt)
                {
                    addAppt.AllPatientAppointments.ForEach(a => a.SchedulingSource = SchedulingSource.Server); // Set the sceduling source because the group will probably be most bookable allowing it though
                }
                SchedulingOutcome deleteOutcome = InternalDelete(trans, startingAppt, true, prevHash, true);
                // Both a reported error and any non-Success result stop here, leaving the
                // transaction uncommitted.
                if (deleteOutcome.HasError || deleteOutcome.Result != SchedulingResult.Success)
                {
                    return deleteOutcome;
                }

                // The series record is locked and loaded separately, registered on the
                // transaction, and has its recurrence cleared and saved before the replacement
                // appointment is created; a lock or load failure returns its error uncommitted.
                LockHelperResult<AppointmentSeriesBLL> load = lockHelper.LockAndLoad<AppointmentSeriesBLL>(startingAppt.AppointmentSeriesId.Value);
                if (load.HasError)
                {
                    return new SchedulingOutcome(load.Error);
                }
                trans.LockedObjects.Add(load.Entity);
                load.Entity.ClearRecurrence();
                load.Entity.Save(trans);
                List<SchedulingException> newSchedExceptions = null;
                SchedulingResult result = SchedulingResult.Success;
                // Created within the same transaction, so the deletion, series update and creation
                // commit together only on Success.
                this.appointmentMgrSvc.NewAppointment(trans, (AppointmentBLL)templateAppt, (newExceptions, cancelArg) =>
                {
                    newSchedExceptions = newExceptions;
                    result = this.exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions, cancelArg);
                });
                if (result == SchedulingResult.Success)
                {
                    trans.Commit();
                }
                return new SchedulingOutcome(result, newSchedExceptions);
            }
        }

        /// <summary>
        /// Replaces a series with a new one built from the given pattern: the starting appointment
        /// and its later members are deleted and a new series is created from a template, in one
        /// transaction. Unlike RemoveRecurrence there is no IsPartOfASeries check, only the
        /// recurrence checker's errors. recurrence must be non-null and yield at least one date,
        /// since its first date is indexed.
        /// </summary>
        public SchedulingOutcome ChangeRecurrence(AppointmentBLL startingAppt, RecurrencePattern recurrence, int? prevHash)
        {
            var errors = this.recProceedChecker.CanProceedWithRecurrenceChange(startingAppt);
            if (errors.Count > 0)
            {
                return new SchedulingOutcome(new ValidationErrors(errors));
            }

            using (TransBLL trans = transFactory.CreateTrans())
            {
                // The original start is saved so it can be restored after the template is taken;
                // only the template gets the shifted date. For example, with a start at 09:30 and
                // a first pattern date on a later day, the template starts on that later day at
                // 09:30.
                DateTime apptStartDate = startingAppt.StartDate.Value;
                DateTime apptRecurrenceDate = recurrence.GetDates()[0];
                // Need the time to be the time of the original appointment
                startingAppt.StartDate = apptRecurrenceDate.Date.Add(startingAppt.StartDate.Value.Subtract(startingAppt.StartDate.Value.Date));
                IAppointment templateAppt = startingAppt.CreateTemplate(true);
                templateAppt.SchedulingSource = SchedulingSource.Server;
                if (templateAppt is GroupApptBLL addAppt)
                {
                    addAppt.AllPatientAppointments.ForEach(a => a.SchedulingSource = SchedulingSource.Server); // Set the sceduling source because the group will probably be most bookable allowing it though
                }
                startingAppt.StartDate = apptStartDate;
                // InternalDelete gets startingAppt with its original start restored, and removes
                // it together with its later series members.
                SchedulingOutcome deleteOutcome = InternalDelete(trans, startingAppt, true, prevHash, true);
                if (deleteOutcome.HasError || deleteOutcome.Result != SchedulingResult.Success)
                {
                    return deleteOutcome;
                }

                List<SchedulingException> newSchedExceptions = null;
                SchedulingResult result = SchedulingResult.Success;
                // Created in the same transaction as the deletion, so both are committed together
                // only on Success.
                this.appointmentMgrSvc.NewAppointmentSeries(trans, recurrence, (AppointmentBLL)templateAppt, (newExceptions, cancelArg) =>
                {
                    newSchedExceptions = newExceptions;
                    result = this.exceptionEvaluator.EvaluateSchedExceptions(prevHash, newSchedExceptions, cancelArg);
                });
                
                if (result == SchedulingResult.Success)
                {
                    trans.Commit();
                }
                return new SchedulingOutcome(result, newSchedExceptions);
            }
        }

        /// <summary>
        /// Fails only for a patient appointment linked to a group whose group appointment is not
        /// Active. It then adds an error to the given list and returns an outcome over that whole
        /// list. Group appointments and unlinked patient appointments pass with a null outcome.
        /// </summary>
        private bool ValidApptThatIsPartOfGroup(AppointmentBLL appt, List<SchedulingException> newSchedExceptions, out SchedulingOutcome outcome)
        {
            if (appt is PatientApptBLL ptAppt && ptAppt.IsAssociatedWithGroup && this.finder.Load<GroupApptBLL>(ptAppt.GroupAppointmentId.Value).ApptStatus != AppointmentStatus.Active)
            {
                string message = string.Format("The appointment on {0:MM/dd/yyy hh:mm tt} is associated with a group appointment.  Please modify the status of the group appointment.", appt.StartDate);
                newSchedExceptions.Add(new SchedulingException(message, SchedulingExceptionLevel.SchedulingError));
                outcome = new SchedulingOutcome(SchedulingResult.SchedulingError, newSchedExceptions);
                return false;
            }

            outcome = null;
            return true;
        }

        /// <summary>
        /// Returns false, with a NotFoundError outcome and an empty list, when the appointment
        /// cannot be loaded. Otherwise the list starts with the loaded appointment, followed by
        /// later series members in ascending AppointmentId order when affectsRestOfSeries is set.
        /// No status filtering happens here; callers skip by status.
        /// </summary>
        private bool LoadAllAppts(int appointmentId, bool affectsRestOfSeries, out List<AppointmentBLL> appts, out SchedulingOutcome outcome)
        {
            appts = new List<AppointmentBLL>();
            outcome = null;
            AppointmentBLL startingAppt = finder.SafeLoad<AppointmentBLL>(appointmentId);
            if (startingAppt == null)
            {
                outcome = new SchedulingOutcome(new NotFoundError(typeof(AppointmentBLL), appointmentId));
                return false;
            }

            appts = new List<AppointmentBLL>() { startingAppt };
            if (affectsRestOfSeries)
            {
                appts.AddRange(startingAppt.GetAllFutureAppointmentsInSeries().OrderBy(a => a.AppointmentId));
            }
            return true;
        }

        /// <summary>
        /// Locks every patient appointment of a group and sets it Active. The first lock failure
        /// returns false with that outcome, leaving appointments already set Active as they are in
        /// memory. Non-group appointments return true untouched.
        /// </summary>
        private bool ClearPatApptsInGroup(AppointmentBLL appt, TransBLL trans, out SchedulingOutcome schedOutcome)
        {
            if (appt is GroupApptBLL grpAppt)
            {
                foreach (var ptAppt in grpAppt.AllPatientAppointments)
                {
                    var lockOutcome = this.EnsureLocked(trans, ptAppt);
                    if (lockOutcome != null)
                    {
                        schedOutcome = lockOutcome;
                        return false;
                    }
                    ptAppt.ApptStatus = AppointmentStatus.Active;
                }
            }

            schedOutcome = null;
            return true;
        }

        /// <summary>
        /// For a patient appointment linked to a non-Active group, adds an error and fails, as
        /// ValidApptThatIsPartOfGroup does. Otherwise a patient appointment's cancellation reason
        /// is cleared, and other appointment types pass unchanged.
        /// </summary>
        private bool ClearCancellationReasonForPatAppt(AppointmentBLL appt, List<SchedulingException> newSchedExceptions, out SchedulingOutcome schedOutcome)
        {
            if (appt is PatientApptBLL ptAppt)
            {
                if (ptAppt.IsAssociatedWithGroup &&
                finder.Load<GroupApptBLL>(ptAppt.GroupAppointmentId.Value).ApptStatus != AppointmentStatus.Active)
                {
                    string message = string.Format("The appointment on {0:MM/dd/yyy hh:mm tt} is associated with a group appointment.  Please modify the status of the group appointment.", appt.StartDate);
                    newSchedExceptions.Add(new SchedulingException(message, SchedulingExceptionLevel.SchedulingError));
                    schedOutcome = new SchedulingOutcome(SchedulingResult.SchedulingError, newSchedExceptions);
                    return false;
                }
                ptAppt.CancellationReasonId = null;
            }

            schedOutcome = null;
            return true;
        }

        /// <summary>
        /// Only group appointments that belong to a series are considered. The series record is
        /// saved in the caller's transaction, so it commits together with the delete.
        /// </summary>
        private void CleanupSeries(TransBLL trans, AppointmentBLL appt)
        {
            if (!(appt is GroupApptBLL) || !appt.AppointmentSeriesId.HasValue)
            {
                return;
            }

            //No more group appts exist. Should be cleanup and free table entry
            if (this.finder.Search<GroupApptBLL>("", new Predicate("APPOINTMENT_SERIES_ID", Operator.Equals, appt.AppointmentSeriesId.Value)).Count == 0)
            {
                AppointmentSeriesBLL apptSeries = this.finder.Load<AppointmentSeriesBLL>(appt.AppointmentSeriesId.Value);
                apptSeries.RecurrencePatternStorage = null;
                apptSeries.RecurrencePattern = null;
                apptSeries.Save(trans);
            }
        }

        /// <summary>
        /// Other appointment types are left unchanged.
        /// </summary>
        private void SetCancellationReason(AppointmentBLL appt, int? cancellationReasonId)
        {
            if (appt is PatientApptBLL ptAppt)
            {
                ptAppt.CancellationReasonId = cancellationReasonId;
            }
        }

        /// <summary>
        /// Returns null once the appointment's lock is held, which callers read as permission to
        /// continue. Otherwise it returns an error-level outcome naming the user holding the lock,
        /// and callers return it at once. A held lock is registered on trans.LockedObjects, tying
        /// it to that transaction, and the appointment is refreshed only after locking.
        /// </summary>
        public SchedulingOutcome EnsureLocked(TransBLL trans, AppointmentBLL appt)
        {
            var lockResult = appt.LockAndReport();
            if (!lockResult.AcquiredLock)
            {
                return new SchedulingOutcome(SchedulingResult.SchedulingError, new List<SchedulingException>()
                {
                    new SchedulingException("Appointment currently in use by "+ lockResult.LockingUserName +".", SchedulingExceptionLevel.SchedulingError)
                });
            }

            trans.LockedObjects.Add(appt);
            appt.Refresh(true);
            return null;
        }
    }
}
