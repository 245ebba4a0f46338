/*
 * Drives the user-facing side of appointment actions: saving, check-in and check-out, triage and
 * exam time stamps, cancel and undo-cancel, undo-bump, delete, recurrence edits, tag and location
 * changes, and opening a patient. Most public methods follow the same path. They load the
 * appointment from a repository, ask the user through dialogs, and then call the repository inside
 * processingSvc.ShowAndInvoke. The returned SchedulingResult goes to HandleSchedulingResult, or to
 * the switch in DoSave. When the server answers NeedsConfirmation and the user accepts the listed
 * exceptions, the same request model is sent again carrying the ScheduleExceptionsHash from the
 * response. Only the injected services are shared between calls; per-operation state lives in the
 * request models.
 */
using SelveMex.Common.Shared.Exceptions;
using Microsoft.AspNetCore.Components;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Appointment;
using ApptDeleteModelBase = TorsaNia.UI.Code.Data.Appointment.ApptDeleteModelBase;
using ApptDeleteResultModelBase = TorsaNia.UI.Code.Data.Appointment.ApptDeleteResultModelBase;
using TorsaNia.UI.Code.Data.Lookup;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.User;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Code.Html;
using TorsaNia.UI.Code.Json;
using TorsaNia.UI.Code.Messages;
using TorsaNia.UI.Code.Navigation;
using TorsaNia.UI.Pages.Appointment;
using TorsaNia.UI.Pages.Scheduling;
using TorsaNia.UI.Shared.Dialogs;
using System.Collections.Generic;
using TorsaNia.UI.Code.Processing;
using TorsaNia.UI.Code.Data.Patient;
using System;
using System.Net;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Appointments
{
    /// <summary>
    /// Stateless coordinator over injected services. Each operation returns null or false when a
    /// dialog is dismissed, the user cancels, or a repository call fails, and callers treat that as
    /// "nothing changed".
    /// </summary>
    public class AppointmentSvc
    {
        /// <summary>
        /// Readonly dependencies set once by the constructor. The class keeps no mutable fields, so
        /// separate operations share nothing but these services.
        /// </summary>
        private readonly IDialogSvc dlgSvc;
        private readonly IMessageSvc msgSvc;
        private readonly IProcessingSvc processingSvc;
        private readonly IAppointmentRepo appointmentRepo;
        private readonly IPatientRepo patientRepo;
        private readonly IPatientApptRepo patApptRepo;
        private readonly ICachedPrefRepo prefRepo;

        private readonly ILookupMgr lookupMgr;

        private readonly IAdminApptRepo adminApptRepo;
        private readonly IGroupApptRepo groupApptRepo;
        private readonly ITimeRepo timeRepo;
        private readonly NavigationManager navMgr;

        public AppointmentSvc(IDialogSvc dlgSvc,
            IMessageSvc msgSvc,
            IProcessingSvc processingSvc,
            IAppointmentRepo appointmentRepo,
            IPatientApptRepo patApptRepo,
            ICachedPrefRepo prefRepo,
            IAdminApptRepo adminApptRepo,
            ITimeRepo timeRepo,
            IGroupApptRepo groupApptRepo,
            IPatientRepo patientRepo,
            NavigationManager navMgr,
            ILookupMgr lookupMgr)
        {
            this.dlgSvc = dlgSvc;
            this.msgSvc = msgSvc;
            this.processingSvc = processingSvc;
            this.appointmentRepo = appointmentRepo;
            this.patApptRepo = patApptRepo;
            this.prefRepo = prefRepo;
            this.adminApptRepo = adminApptRepo;
            this.timeRepo = timeRepo;
            this.groupApptRepo = groupApptRepo;
            this.patientRepo = patientRepo;
            this.navMgr = navMgr;
            this.lookupMgr = lookupMgr;
        }

        /// <summary>
        /// Saves any appointment model and resolves scheduling conflicts by recursion. PrepareModel
        /// runs only when callCount is 1, so the series-choice and start-date dialogs are not
        /// repeated on confirmation retries. Returns the saved model on Success and null on stop,
        /// scheduling error or user cancel. Example: the first call returns NeedsConfirmation with
        /// hash H and the user clicks OK. DoSave then calls itself with callCount 2, sending the
        /// model with ScheduleExceptionsHash H, and returns whatever that second round yields.
        /// </summary>
        public async Task<IAppointmentModel> DoSave(IAppointmentModel model, AppointmentChangeSource source, int callCount = 1)
        {
            // Set on every round, retries included, so the retried request carries the same source
            // as the first.
            model.ChangeSource = source;
            if (callCount == 1 && !await PrepareModel(model))
                return null;

            var res = await InternalSave(model);
            if(res.Stop)
                return null;

            switch (res.SchedResult)
            {
                case SchedulingResult.Success:
                    return res.RetVal;

                case SchedulingResult.SchedulingError:
                    await ShowExceptionDialog(res.SchedExceptions);
                    return null;

                case SchedulingResult.NeedsConfirmation:
                    if (await ShowExceptionDialog(res.SchedExceptions) == DialogResult.Cancel)
                        return null;
                    // The hash comes from the server's returned model, so the retry tells the
                    // server which set of exceptions the user has just accepted.
                    model.ScheduleExceptionsHash = res.RetVal.ScheduleExceptionsHash;
                    return await DoSave(model, source, ++callCount);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Sends the model to the repository that matches its runtime type. Only a non-null
        /// response that is either Success or has HTTP status OK becomes a result; any other
        /// outcome leaves the Stop result, which makes DoSave return null silently.
        /// </summary>
        private async Task<InternalSaveResult> InternalSave(IAppointmentModel model)
        {
            // Default outcome. It is replaced only inside a successful branch of the lambda below.
            InternalSaveResult res = InternalSaveResult.CreateStop();
            await processingSvc.ShowAndInvoke(async () =>
            {
                switch (model)
                {
                    case PatientApptModel pa:
                        {
                            var result = await patApptRepo.Save(pa);
                            // Accepts HTTP 200 even when Success is false. SchedulingResult.Value
                            // and Result are then read without further null checks.
                            if (result != null && (result.Success || result.StatusCode == HttpStatusCode.OK))
                                res = InternalSaveResult.CreateSuccess(result.Result.SchedulingResult.Value,
                                    result.Result.SchedulingExceptions,
                                    result.Result);
                            
                            break;
                        }

                    case AdminApptModel aa:
                    {
                        var result = await adminApptRepo.Save(aa);
                        if (result != null && (result.Success || result.StatusCode == HttpStatusCode.OK))
                            res = InternalSaveResult.CreateSuccess(result.Result.SchedulingResult.Value,
                                result.Result.SchedulingExceptions,
                                result.Result);
                        
                        break;
                    }

                    case GroupApptModel ga:
                        var res2 = await groupApptRepo.Save(ga);
                        if (res2 != null && (res2.Success || res2.StatusCode == HttpStatusCode.OK))
                            res = InternalSaveResult.CreateSuccess(res2.Result.SchedulingResult.Value,
                                res2.Result.SchedulingExceptions,
                                res2.Result);

                        break;

                    default:
                        // Model types other than the three handled ones throw from inside the
                        // ShowAndInvoke lambda.
                        throw new ArgumentOutOfRangeException(nameof(model), model, null);
                }
            });

            return res;
        }

        /// <summary>
        /// Decides, before saving, how an edit to an existing series member applies. New
        /// appointments and appointments outside a series skip all checks. Otherwise the
        /// type-matched repository reports the allowed change. Single with a changed day leads to a
        /// start-date warning. Series offers a choice between this appointment only and all
        /// remaining ones. Returns false when the check call fails or the user dismisses or cancels
        /// a dialog.
        /// </summary>
        private async Task<bool> PrepareModel(IAppointmentModel model)
        {
            if (!model.IsPartOfASeries || model.IsNew)
                return true;

            RepoServiceResult<AllowableChangeResponseModel> result;
            switch (model)
            {
                case PatientApptModel pa:
                    {
                        result = await patApptRepo.AllowableChange(pa);
                        if (!result.Success)
                            return false;

                        break;
                    }

                case AdminApptModel aa:
                    result = await adminApptRepo.AllowableChange(aa);
                    if (!result.Success)
                        return false;

                    break;

                case GroupApptModel ga:
                    result = await groupApptRepo.AllowableChange(ga);
                    if (!result.Success)
                        return false;

                    break;

                default:
                    throw new ArgumentOutOfRangeException("Unxpected Type " + model.GetType().Name);
            }
            var chgRespModel = result.Result;

            var showStartDateMessage = false;
            // Any other combination, such as Single with no day change, proceeds with no dialog
            // and leaves AffectsRestOfSeries untouched.
            if (chgRespModel.AllowableChange == AllowableAppointmentChange.Single && chgRespModel.IsPartOfSeriesAndDayChanged)
                showStartDateMessage = true;
            else if (chgRespModel.AllowableChange == AllowableAppointmentChange.Series)
            {
                var options = new List<string>
                {
                    "Change <b>only selected</b> appointment.",
                    "Change <b>all remaining</b> appointments."
                };
                var resp = await dlgSvc.ShowListSelectDlg(options, "Change Appointment(s)");

                if(!resp.HasValue)
                    return false;

                // Index 0 is the "only selected" option. Its start-date warning appears only when
                // the day actually moved.
                switch (resp.Value)
                {
                    case 0:
                        showStartDateMessage = chgRespModel.IsPartOfSeriesAndDayChanged;
                        break;
                    // Index 1, the only other option in the list, widens the save to the rest of
                    // the series.
                    default:
                        model.AffectsRestOfSeries = true;
                        break;
                }
            }

            // Warns that a start-date move affects this occurrence only. Cancel stops the save
            // before InternalSave is reached.
            if (showStartDateMessage)
            {
                string msg = "Start Date change is for this Appointment only.<br>\r\n                        <div>Please modify the Recurrence to change other Appointments in the series.<br>\r\n                        Do you wish to proceed?";

                if (await dlgSvc.ShowConfirmation(msg, true) == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the check-in gates in order and returns null as soon as one fails or the user
        /// cancels. The gates are: the cancelled-status prompt, deleted (null) appointment, already
        /// checked in, the late check-in rule, the existing check-out rule, and the early check-in
        /// rule. The early rule is always applied; the other two rules only when their flag is
        /// true. Only after all gates pass does the repository CheckIn run, and its Result is
        /// returned.
        /// </summary>
        public async Task<CheckInResultModel> CheckInAppointment(int apptId, bool doPastCheckinRules, bool doOutTimeRule)
        {
            var result = await patApptRepo.Get(apptId);
            var appt = result.Result;

            // The null-conditional lets a missing appointment fall through to IsDeleted, which
            // reports it.
            if (appt?.ApptStatus == AppointmentStatus.Cancelled)
            {
                if (await dlgSvc.ShowConfirmation("This Appointment has been canceled.  Are you sure you want to Check the Patient in?") == DialogResult.Cancel)
                    return null;
            }

            if (IsDeleted(appt))
                return null;

            // Already checked in returns null with no message.
            if (appt.CheckIn.HasValue)
                return null;

            // Compares against the local DateTime.Now, not the server time used by
            // CanProceedWithRecurrence.
            if (doPastCheckinRules && !await ProceedIfPastCheckinNotification(appt.StartDate.Value, DateTime.Now))
                return null;

            // Only the check-in/out flag is set, so the only prompt possible here is for an
            // existing Check Out value.
            if (doOutTimeRule && !await ProceedIfOutTimeAlreadyExists(appt, false, false, true))
                return null;

            if (!await ProceedIfFutureChecking(appt.StartDate.Value, DateTime.Now))
                return null;

            return await processingSvc.ShowAndInvoke(async () =>
            {
                var res = await patApptRepo.CheckIn(appt.AppointmentId.Value);
                return res.Result;
            });
        }

        /// <summary>
        /// Checks out with no confirmation beyond the deleted-appointment check. Returns the
        /// repository's Success flag, or false when the appointment no longer loads.
        /// </summary>
        public async Task<bool> CheckOutAppointment(int apptId)
        {
            var response = await patApptRepo.Get(apptId);
            var appt = response.Result;

            if (IsDeleted(appt))
                return false;

            var retVal = false;
            await processingSvc.ShowAndInvoke(async () =>
            {
                var result = await patApptRepo.CheckOut(appt.AppointmentId.Value);
                retVal = result.Success;
            });
            return retVal;
        }



        /// <summary>
        /// Stamps one triage or exam time, chosen by propertyName. The caller must pass the exact
        /// property name, such as "ExamIn". Any other string matches no case and returns false. A
        /// stamp that already has a value is never overwritten. "In" stamps prompt when the
        /// matching "Out" exists, and "Out" stamps prompt when the matching "In" is missing.
        /// Example: "ExamOut" with ExamIn empty shows "no value for Exam In" and proceeds only on
        /// OK.
        /// </summary>
        public async Task<bool> UpdateOtherTime(int apptId, string propertyName)
        {
            var apptRes = await patApptRepo.Get(apptId);
            var appt = apptRes.Result;
            if (IsDeleted(appt))
                return false;

            var success = false;
            switch (propertyName)
            {
                // nameof(appt.ExamIn) evaluates to the string "ExamIn", so the switch matches on
                // property names.
                case nameof(appt.ExamIn):
                    if (!appt.ExamIn.HasValue && await ProceedIfOutTimeAlreadyExists(appt, false, true, false))
                        await processingSvc.ShowAndInvoke(async () =>
                        {
                            var result = await patApptRepo.ExamIn(apptId);
                            // The assignment both records the outcome in the captured local and
                            // returns it from the lambda.
                            return success = result.Success;
                        });
                    break;

                case nameof(appt.ExamOut):
                    if (!appt.ExamOut.HasValue && await ProceedIfInTimeAlreadyExists(appt, false, true, false))
                        await processingSvc.ShowAndInvoke(async () =>
                        {
                            var result = await patApptRepo.ExamOut(apptId);
                            return success = result.Success;
                        });
                    break;

                case nameof(appt.TriageIn):
                    if (!appt.TriageIn.HasValue && await ProceedIfOutTimeAlreadyExists(appt, true, false, false))
                        await processingSvc.ShowAndInvoke(async () =>
                        {
                            var result = await patApptRepo.TriageIn(apptId);
                            return success = result.Success;
                        });
                    break;

                case nameof(appt.TriageOut):
                    if (!appt.TriageOut.HasValue && await ProceedIfInTimeAlreadyExists(appt, true, false, false))
                        await processingSvc.ShowAndInvoke(async () =>
                        {
                            var result = await patApptRepo.TriageOut(apptId);
                            return success = result.Success;
                        });
                    break;
            }

            return success;
        }

        /// <summary>
        /// Asks for confirmation for each enabled stage whose Out time is already set. The order is
        /// triage, exam, then check-in/out, so several flags can mean several dialogs. Stops on the
        /// first Cancel. A null appointment returns false.
        /// </summary>
        public async Task<bool> ProceedIfOutTimeAlreadyExists(PatientApptModel appt, bool checkTriageInOut, bool checkExamInOut, bool checkCheckInOut)
        {
            if (appt == null)
                return false;

            if (checkTriageInOut)
            {
                if (appt.TriageOut.HasValue)
                    if (await dlgSvc.ShowConfirmation("This appointment has a value for Triage Out.  Do you wish to proceed?") == DialogResult.Cancel)
                        return false;
            }

            if (checkExamInOut)
            {
                if (appt.ExamOut.HasValue)
                    if (await dlgSvc.ShowConfirmation("This appointment has a value for Exam Out.  Do you wish to proceed?") == DialogResult.Cancel)
                        return false;
            }

            if (checkCheckInOut)
            {
                if (appt.CheckOut.HasValue)
                    if (await dlgSvc.ShowConfirmation("This appointment has a value for Check Out.  Do you wish to proceed?") == DialogResult.Cancel)
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Mirror of ProceedIfOutTimeAlreadyExists. For each enabled stage whose In time is
        /// missing, it asks before continuing. Cancel returns false; a null appointment returns
        /// false.
        /// </summary>
        public async Task<bool> ProceedIfInTimeAlreadyExists(PatientApptModel appt, bool checkTriageInOut, bool checkExamInOut, bool checkCheckInOut)
        {
            if (appt == null)
                return false;

            if (checkTriageInOut)
            {
                if (!appt.TriageIn.HasValue)
                    if (await dlgSvc.ShowConfirmation("This appointment has no value for Triage In.  Do you wish to proceed?") == DialogResult.Cancel)
                        return false;
            }

            if (checkExamInOut)
            {
                if (!appt.ExamIn.HasValue)
                    if (await dlgSvc.ShowConfirmation("This appointment has no value for Exam In.  Do you wish to proceed?") == DialogResult.Cancel)
                        return false;
            }

            if (checkCheckInOut)
            {
                if (!appt.CheckIn.HasValue)
                    if (await dlgSvc.ShowConfirmation("This appointment has no value for Check In.  Do you wish to proceed?") == DialogResult.Cancel)
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Asks before a late check-in. It returns true at once when check-in precedes the start,
        /// or when the CheckInNotificationLength preference has no value. Example: start 09:00,
        /// check-in 09:20 and a preference of 15 give 20 &gt; 15, so the prompt appears. A check-in
        /// at exactly 09:15 gives 15, which is not greater, so there is no prompt.
        /// </summary>
        public async Task<bool> ProceedIfPastCheckinNotification(DateTime apptStartDate, DateTime checkInTime)
        {
            if (checkInTime.Ticks < apptStartDate.Ticks)
                return true;

            var resIntPref = await prefRepo.Get(PrefName.CheckInNotificationLength,
                                                null);

            var minutesOnNotification = resIntPref.Result.GetIntPref(PrefName.CheckInNotificationLength);
            if (!minutesOnNotification.HasValue)
                return true;

            var minutesDiff = new TimeSpan(checkInTime.Ticks - apptStartDate.Ticks).TotalMinutes;

            // Lifted comparison on double?. The cast is needed because the preference is a
            // nullable int.
            if (minutesDiff > (double?)minutesOnNotification)
            {
                if (await dlgSvc.ShowConfirmation($"Are you sure you want to check in this patient more than {minutesOnNotification} minutes past the appointment time?") == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Asks before an early check-in. It has no early exit. If the FutureCheckInBufferLength
        /// preference is null, the lifted comparison below is false and no prompt appears. Example:
        /// start 10:00, check-in 09:30 and a buffer of 15 give 30 &gt; 15, so it asks. A check-in
        /// after the start gives a negative difference.
        /// </summary>
        public async Task<bool> ProceedIfFutureChecking(DateTime apptStartDate, DateTime checkInTime)
        {
            var resIntPref = await prefRepo.Get(PrefName.FutureCheckInBufferLength,
                null);

            var minutesBeforeFutureChecking = resIntPref.Result.GetIntPref(PrefName.FutureCheckInBufferLength);

            var minutesDiff = new TimeSpan(apptStartDate.Ticks - checkInTime.Ticks).TotalMinutes;

            if (minutesDiff > (double?)minutesBeforeFutureChecking)
            {
                if (await dlgSvc.ShowConfirmation("Are you sure you want to check in prior to the scheduled appointment time?") == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        /// <summary>
        /// A null appointment counts as deleted. The info message is shown as a side effect before
        /// returning true, so callers only need to return.
        /// </summary>
        public bool IsDeleted(PatientApptModel? appt)
        {
            if (appt != null)
                return false;

            ShowApptDeletedMsg();
            return true;
        }

        public void ShowApptDeletedMsg()
        {
            msgSvc.ShowInfo("Appointment has been deleted.", "Info");
        }

        /// <summary>
        /// Reverses a cancellation. A failed load returns false. An appointment that is not
        /// cancelled returns true with no server call, since there is nothing to undo. The series
        /// choice is offered only when checkForSeries is true and the appointment is in a series;
        /// otherwise only this appointment is restored.
        /// </summary>
        public async Task<bool> UndoCancel(int appointmentId, bool checkForSeries = false)
        {
            var getResult = await appointmentRepo.Get(appointmentId);
            if (!getResult.Success || getResult.Result == null)
                return false;
            var appointment = getResult.Result;

            if (appointment.ApptStatus != AppointmentStatus.Cancelled)
                return true;

            var id = appointmentId;

            var model = new ApptUndoCancelModel { AppointmentId = id };

            if (checkForSeries &&
                appointment.IsPartOfASeries)
            {
                var options = new List<string>()
                {
                    "Undo Cancel for <b>only selected</b> appointment.",
                    "Undo Cancel for <b>all remaining</b> appointments."
                };
                var respSeries = await dlgSvc.ShowListSelectDlg(options, "Undo Cancel Appointment(s)");

                if (!respSeries.HasValue)
                    return false;

                // Index 1, "all remaining", sets the series flag; index 0 leaves it false.
                model.AffectsRestOfSeries = respSeries.Value == 1;
            }



            return await FinishUndoCancelAdminAppt(model);
        }

        /// <summary>
        /// Requests an undo-bump and handles confirmation by re-entering UndoBump itself. The retry
        /// passes the server's ScheduleExceptionsHash, which becomes the new model's hash. The
        /// default of 0 is used for the first attempt.
        /// </summary>
        public async Task<bool> UndoBump(int appointmentId, int schedExceptionHash = 0)
        {
            var model = new ApptUndoBumpModel { AppointmentId = appointmentId, ScheduleExceptionsHash = schedExceptionHash };

            RepoServiceResult<ApptUndoBumpResultModel> result = null;

            await processingSvc.ShowAndInvoke(async () =>
            {
                result = await appointmentRepo.UndoBump(model);
            });

            // Same failure test as the other Finish methods: a null result, or neither Success nor
            // HTTP OK, returns false without a message.
            if (result == null || (!result.Success && result.StatusCode != HttpStatusCode.OK))
                return false;

            var res = result.Result;
            return await HandleSchedulingResult(res.SchedulingResult.Value, res.SchedulingExceptions, () =>
            {
                model.ScheduleExceptionsHash = res.ScheduleExceptionsHash;
                return UndoBump(appointmentId, res.ScheduleExceptionsHash);
            });
        }

        /// <summary>
        /// Sends the undo-cancel request. On NeedsConfirmation it stores the returned hash on the
        /// same model and calls itself again, repeating until the server returns Success or
        /// SchedulingError, or the user cancels.
        /// </summary>
        private async Task<bool> FinishUndoCancelAdminAppt(ApptUndoCancelModel model)
        {
            RepoServiceResult<ApptUndoCancelResultModel> result = null;

            await processingSvc.ShowAndInvoke(async () =>
            {
                result = await appointmentRepo.UndoCancel(model);
            });

            if (result == null || (!result.Success && result.StatusCode != HttpStatusCode.OK))
                return false;

            var res = result.Result;
            return await HandleSchedulingResult(res.SchedulingResult.Value, res.SchedulingExceptions, () =>
            {
                model.ScheduleExceptionsHash = result.Result.ScheduleExceptionsHash;
                return FinishUndoCancelAdminAppt(model);
            });
        }

        /// <summary>
        /// Loads the appointment and hands it to Cancel, which picks the flow by AppointmentKind.
        /// Returns false if the load fails.
        /// </summary>
        public async Task<bool> CancelNonAdmin(int appointmentId)
        {
            var getResult = await appointmentRepo.Get(appointmentId);
            if (!getResult.Success || getResult.Result == null)
                return false;
            var appointment = getResult.Result;

            return await Cancel(appointment);
        }

        /// <summary>
        /// Cancels with a per-user or all-users choice. Without divAccess, the dialog text uses
        /// "Selected User" and DivisionAccessId is sent as null. Dismissing the choice returns
        /// false before any request is sent.
        /// </summary>
        public async Task<bool> CancelAdmin(int appointmentId, UserResourceDivAccessViewModel? divAccess)
        {
            var getResult = await appointmentRepo.Get(appointmentId);
            if (!getResult.Success || getResult.Result == null)
                return false;
            var appt = getResult.Result;

            var cancelType = await GetAdminCancelType(appt.IsPartOfASeries, divAccess?.DisplayName ?? "Selected User");
            if (cancelType == null)
                return false;

            var model = new AdminApptCancelModel
            {
                AppointmentId = appt.AppointmentId,
                AdminApptCancelType = cancelType.Value,
                DivisionAccessId = divAccess?.DivisionAccessId
            };

            return await FinishCancelAdminAppt(model);
        }

        /// <summary>
        /// Same send-and-retry loop as FinishUndoCancelAdminAppt, for AdminApptCancelModel.
        /// </summary>
        private async Task<bool> FinishCancelAdminAppt(AdminApptCancelModel model)
        {
            RepoServiceResult<ApptCancelResultModel> result = null;

            await processingSvc.ShowAndInvoke(async () =>
            {
                result = await appointmentRepo.Cancel(model);
            });

            if (result == null || (!result.Success && result.StatusCode != HttpStatusCode.OK))
                return false;

            var res = result.Result;
            return await HandleSchedulingResult(res.SchedulingResult.Value, res.SchedulingExceptions, () =>
            {
                model.ScheduleExceptionsHash = result.Result.ScheduleExceptionsHash;
                return FinishCancelAdminAppt(model);
            });
        }

        /// <summary>
        /// Converts the chosen list index directly to AdminApptCancelType. The enum's numeric
        /// values must therefore match the option order: 0 this only for the user, 1 this for all,
        /// 2 remaining for the user, 3 remaining for all. Outside a series only the first two
        /// options exist, so only 0 or 1 can come back. Returns null when dismissed.
        /// </summary>
        public async Task<AdminApptCancelType?> GetAdminCancelType(bool isPartOfASeries, string displayName)
        {
            var options = new List<string>();
            options.Add($"Cancel this appointment only for <b>{displayName}</b>.");
            options.Add("Cancel this appointment for <b>All</b>.");
            if (isPartOfASeries)
            {
                options.Add($"Cancel <b>all remaining</b> appointments only for <b>{displayName}</b>.");
                options.Add("Cancel <b>all remaining</b> appointments for <b>All</b>.");
            }

            var resp = await dlgSvc.ShowListSelectDlg(options, "Cancel Appointment(s)");

            if (!resp.HasValue)
                return null;

            return (AdminApptCancelType)resp.Value;
        }

        /// <summary>
        /// Patient and Group appointments share one cancel flow. Any other kind completes as true
        /// without a server call.
        /// </summary>
        private Task<bool> Cancel(AppointmentModel appt)
        {
            switch (appt.AppointmentKind)
            {
                case AppointmentKind.Patient:
                    return StartCancelNonAdminAppt(appt);

                case AppointmentKind.Group:
                    return StartCancelNonAdminAppt(appt);

                default:
                    return Task.FromResult(true);
            }
        }

        /// <summary>
        /// Builds the cancel request. Series members get an only-this or all-remaining choice.
        /// Patient appointments also require a cancellation reason from the lookup dialog, and
        /// dismissing either dialog returns false. Group appointments skip the reason step.
        /// </summary>
        private async Task<bool> StartCancelNonAdminAppt(AppointmentModel appt)
        {
            var model = new ApptCancelModel()
            {
                AppointmentId = appt.AppointmentId,
                AppointmentKind = appt.AppointmentKind
            };

            if (appt.IsPartOfASeries)
            {
                var options = new List<string>()
                {
                    "Cancel <b>only selected</b> appointment.",
                    "Cancel <b>all remaining</b> appointments."
                };
                var respSeries = await dlgSvc.ShowListSelectDlg(options, "Cancel Appointment(s)");

                if (!respSeries.HasValue)
                    return false;

                model.AffectsRestOfSeries = respSeries.Value == 1;
            }

            if (appt.AppointmentKind == AppointmentKind.Patient)
            {
                var cancReasonId = (await dlgSvc.ShowLookupSelectDlg(LookupName.CancellationReason, "Cancellation Reason"))?.Id;

                if (!cancReasonId.HasValue)
                    return false;

                model.CancellationReasonId = cancReasonId.Value;
            }

            return await FinishCancelNonAdminAppt(model);
        }

        /// <summary>
        /// Same send-and-retry loop as the other Finish methods, for ApptCancelModel.
        /// </summary>
        private async Task<bool> FinishCancelNonAdminAppt(ApptCancelModel model)
        {
            RepoServiceResult<ApptCancelResultModel> result = null;

            await processingSvc.ShowAndInvoke(async () =>
            {
                result = await appointmentRepo.Cancel(model);
            });

            if (result == null || (!result.Success && result.StatusCode != HttpStatusCode.OK))
                return false;

            var res = result.Result;
            return await HandleSchedulingResult(res.SchedulingResult.Value, res.SchedulingExceptions, () =>
            {
                model.ScheduleExceptionsHash = result.Result.ScheduleExceptionsHash;
                return FinishCancelNonAdminAppt(model);
            });
        }

        /// <summary>
        /// Deletes after the user confirms. Series members choose between this appointment and all
        /// remaining ones. A standalone appointment gets a plain yes/no confirmation instead.
        /// Cancel or dismissal returns false before any delete request.
        /// </summary>
        public async Task<bool> Delete(int appointmentId)
        {
            var getResult = await appointmentRepo.Get(appointmentId);
            if (!getResult.Success || getResult.Result == null)
                return false;
            var appt = getResult.Result;

            ApptDeleteModelBase model = new ApptDeleteModelBase()
            {
                AppointmentId = appointmentId
            };

            if (appt.IsPartOfASeries)
            {
                var options = new List<string>()
                {
                    "Delete <b>only selected</b> appointment.",
                    "Delete <b>all remaining</b> appointments."
                };
                var resp = await dlgSvc.ShowListSelectDlg(options, "Delete Appointment(s)");
                if (!resp.HasValue)
                    return false;

                model.AffectsRestOfSeries = resp.Value == 1;
            }
            else
            {
                string msg = "Are you sure you want to delete this appointment?";

                var result=await dlgSvc.ShowConfirmation(msg, false);
                if ( result == DialogResult.Cancel)
                    return false;
            }

            return await FinishDelete(model);
        }

        /// <summary>
        /// Sends the delete request and loops through HandleSchedulingResult with the returned
        /// hash, like the other Finish methods. It is public, so a caller can pass a prepared model
        /// and skip Delete's prompts.
        /// </summary>
        public async Task<bool> FinishDelete(ApptDeleteModelBase modelBase)
        {
            RepoServiceResult<ApptDeleteResultModelBase> result = null;

            await processingSvc.ShowAndInvoke(async () =>
            {
                result = await appointmentRepo.Delete(modelBase);
            });

            if (result == null || (!result.Success && result.StatusCode != HttpStatusCode.OK))
                return false;

            var res = result.Result;
            return await HandleSchedulingResult(res.SchedulingResult.Value, res.SchedulingExceptions, () =>
            {
                modelBase.ScheduleExceptionsHash = result.Result.ScheduleExceptionsHash;
                return FinishDelete(modelBase);
            });
        }

        /// <summary>
        /// Shared interpreter of scheduling outcomes. Success returns true. SchedulingError shows
        /// the list and returns false whatever button is pressed. NeedsConfirmation shows the list;
        /// Cancel returns false, and OK returns the callback's result. Each caller's callback
        /// stores the new hash and resends, so the loop repeats until Success, SchedulingError or
        /// Cancel. Any other value throws.
        /// </summary>
        public async Task<bool> HandleSchedulingResult(SchedulingResult schedResult,
            List<SchedulingExceptionModel> schedulingExceptions, Func<Task<bool>> needsConformationCallback)
        {
            switch (schedResult)
            {
                case SchedulingResult.Success:
                    return true;

                case SchedulingResult.SchedulingError:
                    await ShowExceptionDialog(schedulingExceptions);
                    return false;

                case SchedulingResult.NeedsConfirmation:
                    if (await ShowExceptionDialog(schedulingExceptions) == DialogResult.Cancel)
                        return false;
                    return await needsConformationCallback();

                default:
                    throw new DravivelException($"Unexpected SchedulingResult: {schedResult}");
            }
        }

        /// <summary>
        /// Opens the large scheduling-exception list dialog with the exceptions bound to its
        /// Exceptions parameter, and returns the button the user pressed.
        /// </summary>
        private Task<DialogResult> ShowExceptionDialog(List<SchedulingExceptionModel> exceptions)
        {
            var dlgParams = new Dictionary<string, object>();
            dlgParams.Add(nameof(SchedulingErrorListDlg.Exceptions), exceptions);

            return dlgSvc.ShowDlg<SchedulingErrorListDlg, DialogResult>("Scheduling Warnings and Errors", dlgParams, ModalDlgSizes.Large);
        }

        /// <summary>
        /// Opens the recurrence editor and returns the edited pattern. With no StartDate it shows a
        /// message and returns null. When checkForNew is set and the appointment already exists, it
        /// points the user to Change Recurrence and returns null. A missing pattern is seeded from
        /// the start date. OK is enabled by default only for new appointments.
        /// </summary>
        public async Task<RecurrencePatternModel> EditRecurrence(IAppointmentModel model, RecurrencePatternModel recurrence, bool checkForNew = true, DateTime? minimumStartDate = null)
        {
            if (!model.StartDate.HasValue)
            {
                msgSvc.ShowInfo("Please set Start Time first.");
                return null;
            }

            if (checkForNew && !model.IsNew)
            {
                string message = "To change the Recurrence, click on the Appointment in the Scheduling Workplace and select Change Recurrence.";

                await dlgSvc.ShowOkDlg(message, "Confirm", false, ModalDlgSizes.Small);
                return null;
            }

            var existingRecurr = recurrence ?? new RecurrencePatternModel(model.StartDate.Value);
            // The dialog gets the result of JsonHelper.Clone rather than the caller's instance.
            var cloned = JsonHelper.Clone(existingRecurr);

            var dlgParams = new Dictionary<string, object>();
            dlgParams.Add(nameof(RecurrencePatternDlg.RecurrencePattern), cloned);
            dlgParams.Add(nameof(RecurrencePatternDlg.MinimumStartDate), minimumStartDate);
            dlgParams.Add(nameof(RecurrencePatternDlg.EnableOkByDefault), model.IsNew);

            return await dlgSvc.ShowDlg<RecurrencePatternDlg, RecurrencePatternModel>("Recurrence Editor", dlgParams, ModalDlgSizes.Small);
        }

        /// <summary>
        /// Changes the recurrence of an existing appointment after CanProceedWithRecurrence passes.
        /// It loads the stored pattern, or seeds one from the start date when none is stored. The
        /// edit passes checkForNew false, and the appointment's own StartDate is the minimum start.
        /// Series members get an extra warning that modified future occurrences will be reset. The
        /// request carries UniqueNumber and RowVersion.
        /// </summary>
        public async Task<bool> ChangeRecurrence(int apptId)
        {
            var (canProceed, apptModel) = await CanProceedWithRecurrence(apptId);
            if (!canProceed)
                return false;

            var getRecurRes = await appointmentRepo.GetRecurrence(apptId);
            if (!getRecurRes.Success)
                return false;

            var recurrence = getRecurRes.Result ?? new RecurrencePatternModel(apptModel.StartDate.Value); ;

            var rp = await EditRecurrence(apptModel, recurrence, false, apptModel.StartDate);
            if (rp == null)
                return false;

            if (apptModel.IsPartOfASeries)
            {
                string message = $"If future appointments in the series have been modified, the changes will be cancelled and \r\n" +
                                 "                       those appointments will be reset to match the current appointment.";
                if (await dlgSvc.ShowConfirmation(message) == DialogResult.Cancel)
                    return false;
            }

            ApptChangeRecurrenceModel model = new ApptChangeRecurrenceModel
            {
                AppointmentId = apptModel.UniqueNumber,
                RecurrencePattern = rp,
                RowVersion = apptModel.RowVersion
            };

            return await FinishChangeRecurrence(model);
        }

        /// <summary>
        /// Removes a recurrence through the same FinishChangeRecurrence path, with
        /// RecurrencePattern set to null. It stops with a message when the appointment is not in a
        /// series or has no stored recurrence, and asks once more before deleting future
        /// occurrences.
        /// </summary>
        public async Task<bool> RemoveRecurrence(int apptId)
        {
            var (canProceed, model) = await CanProceedWithRecurrence(apptId);
            if (!canProceed)
                return false;

            if (!model.IsPartOfASeries)
            {
                // Used here as an informational dialog; its result is ignored and the method
                // returns false.
                await dlgSvc.ShowConfirmation("This appointment is not part of a series.  No recurrence to remove.");
                return false;
            }

            var getRecurRes = await appointmentRepo.GetRecurrence(apptId);
            if (!getRecurRes.Success || getRecurRes.Result == null)
            {
                await dlgSvc.ShowConfirmation("This appointment does not have a recurrence.");
                return false;
            }

            var message = "Recurrence will be removed, all future appointments in the series will be deleted.";
            if (await dlgSvc.ShowConfirmation(message) == DialogResult.Cancel)
                return false;

            var recurrModel = new ApptChangeRecurrenceModel
            {
                AppointmentId = model.UniqueNumber,
                RecurrencePattern = null,
                RowVersion = model.RowVersion
            };

            return await FinishChangeRecurrence(recurrModel);
        }

        /// <summary>
        /// Returns false without a server call when the appointment is not in a series.
        /// </summary>
        public async Task<bool> CanClearRecurrence(bool isPartOfASeries, int apptId)
        {
            if (!isPartOfASeries)
                return false;

            return await appointmentRepo.HasRecurrencePatternStorage(apptId);
        }

        /// <summary>
        /// Three gates for recurrence changes: the server's CanChangeRecurrence check, a successful
        /// load, and a start date not earlier than the server time. Example: start 08:00 with
        /// server time 09:00 shows an error and fails. On success the loaded model is returned for
        /// the callers to deconstruct and reuse.
        /// </summary>
        public async Task<Tuple<bool, AppointmentModel>> CanProceedWithRecurrence(int apptId)
        {
            var failRet = new Tuple<bool, AppointmentModel>(false, null);

            if (!await appointmentRepo.CanChangeRecurrence(apptId))
            {
                return failRet;
            }

            var apptRes = await appointmentRepo.Get(apptId);
            if (!apptRes.Success || apptRes.Result == null)
            {
                return failRet;
            }

            var timeRes = await timeRepo.GetServerTime(null);
            if (apptRes.Result.StartDate.Value < timeRes.Result.Value)
            {
                msgSvc.ShowError("Recurrence cannot be changed on past appointments.");
                return failRet;
            }

            return new Tuple<bool, AppointmentModel>(true, apptRes.Result);
        }

        /// <summary>
        /// Sends the recurrence change or removal and loops on NeedsConfirmation with the returned
        /// hash, like the other Finish methods.
        /// </summary>
        public async Task<bool> FinishChangeRecurrence(ApptChangeRecurrenceModel model)
        {
            RepoServiceResult<ApptChangeRecurrenceResultModel> result = null;

            await processingSvc.ShowAndInvoke(async () =>
            {
                result = await appointmentRepo.ChangeRecurrence(model);
            });

            if (result == null || (!result.Success && result.StatusCode != HttpStatusCode.OK))
                return false;

            var res = result.Result;
            return await HandleSchedulingResult(res.SchedulingResult.Value, res.SchedulingExceptions, () =>
            {
                model.ScheduleExceptionsHash = result.Result.ScheduleExceptionsHash;
                return FinishChangeRecurrence(model);
            });
        }

        /// <summary>
        /// Opens the tag list in selection mode, pre-filled with the current tag and location. A
        /// null result returns null with no update. Otherwise the chosen tag, which is null when
        /// TagModel is null, and the location are saved together. The dialog result is returned
        /// once the call completes; the repository response is not examined.
        /// </summary>
        public async Task<AppointmentTagListDlg.ApptTagListResult> ChangeApptTagAndLocation(int apptId, int? apptTagId, int? locationId)
        {
            var dlgParams = new Dictionary<string, object>();
            dlgParams.Add(nameof(AppointmentTagListDlg.Mode), AppointmentTagListDlg.ApptTagListMode.Selection);
            dlgParams.Add(nameof(AppointmentTagListDlg.TagId), apptTagId);
            dlgParams.Add(nameof(AppointmentTagListDlg.Location), locationId);

            var res = await dlgSvc.ShowDlg<AppointmentTagListDlg, AppointmentTagListDlg.ApptTagListResult>("Appointment Tag List", dlgParams, ModalDlgSizes.Small);

            if (res != null)
                await processingSvc.ShowAndInvoke(async () =>
                {
                    await patApptRepo.ChangeApptTagAndLocation(new ApplyTagModel
                    {
                        AppointmentId = apptId,
                        AppointmentTagId = res.TagModel?.AppointmentTagId,
                        LocationId = res.LocationId
                    });
                });

            return res;
        }

        /// <summary>
        /// Sends a null tag; LocationId is not set in the initializer.
        /// </summary>
        public async Task ClearApptTag(int apptId)
        {
            await processingSvc.ShowAndInvoke(async () =>
            {
                await patApptRepo.ChangeApptTagAndLocation(new ApplyTagModel
                {
                    AppointmentId = apptId,
                    AppointmentTagId = null,
                });
            });
        }

        /// <summary>
        /// Lets the user pick a location from the lookup list and saves its Id. Returns the chosen
        /// item, or null with no update when the dialog is dismissed.
        /// </summary>
        public async Task<LookupItemModel?> ChangeLocation(int apptId)
        {
            var res = await dlgSvc.ShowLookupListSelectDlg(LookupName.Location, "Location List");

            if (res == null)
                return null;

            await processingSvc.ShowAndInvoke(async () =>
            {
                await patApptRepo.ChangeLocation(apptId, res.Id);
            });

            return res;
        }

        /// <summary>
        /// Sends a null location id through the same repository call as ChangeLocation.
        /// </summary>
        public async Task ClearLocation(int apptId)
        {
            await processingSvc.ShowAndInvoke(async () =>
            {
                await patApptRepo.ChangeLocation(apptId, null);
            });
        }

        /// <summary>
        /// Opens the patient workspace only when the access check returns true. A null patient id
        /// does nothing. A missing response, Result or Value counts as no access and shows a
        /// message instead of navigating.
        /// </summary>
        public async Task GoToPatient(int? patientId)
        {
            if (!patientId.HasValue)
                return;

            await processingSvc.ShowAndInvoke(async () =>
            {
                var canAccess = (await patientRepo.CanAccess(patientId.Value))?.Result?.Value == true;

                if (canAccess)
                {
                    var patientWpUrl = UrlMgr.PatientWP.Demo.View(patientId);
                    navMgr.NavigateTo(patientWpUrl, false, false);
                }
                else
                    msgSvc.ShowInfo("You do not have access to this restricted patient.");
            });
        }
    }
}
