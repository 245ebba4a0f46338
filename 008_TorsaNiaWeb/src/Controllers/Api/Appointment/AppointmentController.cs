/*
 * An ASP.NET Web API controller that serves appointment reads and applies scheduling changes:
 * cancel, undo cancel, undo bump, admin cancel, delete and recurrence edits. Most actions first
 * load the appointment through the entity finder, then call CheckPatientApptAccess. That helper
 * checks the restricted-patient cache and the current user's division access, and any denial
 * response it returns is sent back unchanged. Write actions validate their posted model first,
 * then pass the appointment id and the client's schedule exceptions hash to the scheduling
 * service. A failed outcome goes through the response error adapter, and a successful one is
 * wrapped in a matching result model. GetAppointmentInfoForId repeats the access checks inline,
 * and the reasons lookup runs no access check.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using Newtonsoft.Json.Linq;
using TorsaNia.Common.BLL.Scheduling;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.BLL.Scheduling;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    public class AppointmentController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IEntityFinder finder;
        private readonly ISchedulingService schedulingSvc;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly ITimeSvc timeSvc;
        private readonly SchedulingHintService schSchedulingHintSvc;
        private readonly DravivelUserBLL currentUser;
        private readonly ApptReasonHelperSvc apptReasonHelperSvc;

        /// <summary>
        /// Every dependency comes from injection; the [CurrentUser] attribute on the user parameter
        /// marks which user instance is supplied, and the controller keeps each one for the
        /// lifetime of the request.
        /// </summary>
        public AppointmentController(IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache,
            IEntityFinder finder, [CurrentUser] DravivelUserBLL currentUser, ApptReasonHelperSvc apptReasonHelperSvc,
            ISchedulingService schedulingSvc, ResponseErrorAdapter responseErrorAdapter, ITimeSvc timeSvc, SchedulingHintService schSchedulingHintSvc)
        {
            this.responseMaker = responseMaker;
            this.restrictedAccessCache = restrictedAccessCache;
            this.finder = finder;
            this.schedulingSvc = schedulingSvc;
            this.responseErrorAdapter = responseErrorAdapter;
            this.timeSvc = timeSvc;
            this.schSchedulingHintSvc = schSchedulingHintSvc;
            this.currentUser = currentUser;
            this.apptReasonHelperSvc = apptReasonHelperSvc;
        }

        [HttpGet]
        [PrefAccess(PrefName.OfficeAutoHttpRequestsAllowed)]
        public HttpResponseMessage Get(int id)
        {
            // SafeLoad yields null for an unknown id, which the next check turns into a 404 before
            // any access check runs.
            var appt = finder.SafeLoad<AppointmentBLL>(id);
            if (appt == null)
            {
                return responseMaker.CreateNotFoundResponse<AppointmentBLL>(Request, id);
            }

            // Existence is checked before access, so an unknown id gives not-found rather than a
            // denial.
            var accessDenied = CheckPatientApptAccess(id);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            return responseMaker.CreateOkResponse(Request, new AppointmentModel(appt));
        }

        [HttpGet]
        [Route("api/appointment/{appointmentId:int}/viewinfo")]
        [PrefAccess(PrefName.OfficeAutoHttpRequestsAllowed)]
        public HttpResponseMessage GetAppointmentInfoForId([FromUri] int appointmentId)
        {
            // This action loads the patient-appointment view instead of AppointmentBLL, because it
            // needs the patient, division, provider and start date fields.
            var appt = finder.SafeLoad<PatientApptBLL>(appointmentId);
            if (appt == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, appointmentId);
            }

            // These are the same two checks CheckPatientApptAccess makes, written inline because
            // the patient appointment is already loaded here.
            if (!restrictedAccessCache.CurrentUserCanAccess2(appt.PatientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }

            if (!currentUser.CanAccessDivision(appt.DivisionId.Value))
            {
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
            }

            // The result is "<short date> - <provider name>" when a primary provider is set,
            // otherwise just the short date; ToShortDateString formats by the current culture.
            var result = appt.PrimaryProviderId.HasValue
                ? appt.StartDate.Value.ToShortDateString() + " - " + appt.ProviderName
                : appt.StartDate.Value.ToShortDateString();

            return responseMaker.CreateOkResponse(Request, result);
        }
        
        [HttpGet]
        [Route("api/appointment/{appointmentId:int}/SchedulingHint")]
        [PrefAccess(PrefName.OfficeAutoHttpRequestsAllowed)]
        public HttpResponseMessage GetSchedulingHint([FromUri]int appointmentId)
        {
            // The access check runs before the appointment is searched for, and it returns null
            // when no patient appointment exists for the id.
            var accessDenied = CheckPatientApptAccess(appointmentId);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // An empty first argument with a single APPOINTMENT_ID equality predicate finds the
            // appointment by key, and FirstOrDefault yields null when nothing matches.
            var appt = finder.Search<AppointmentBLL>("",true, 
                new Predicate("APPOINTMENT_ID", Operator.EqualTo, appointmentId)
                ).FirstOrDefault();

            string message = schSchedulingHintSvc.GetHint(appt);

            return responseMaker.CreateOkResponse(Request, message);

        }

        /// <summary>
        /// divAccessId is optional, so a request to "api/appointment/reasons" with no segment
        /// passes null to the helper service. This action carries no PrefAccess attribute and makes
        /// no patient access check.
        /// </summary>
        [HttpGet]
        [Route("api/appointment/reasons/{divAccessId:int?}")]
        public HttpResponseMessage GetAppointmentReasonsByDivAccessId(int? divAccessId = null)
        {
            var reasons = apptReasonHelperSvc.GetAppointmentReasons(divAccessId);
            // Each reason is projected into a ReasonForAppointmentModel, and the enumerable is
            // handed to the response maker unmaterialized.
            var result = reasons.Select(x => new ReasonForAppointmentModel(x));
            return responseMaker.CreateOkResponse(Request, result);
        }

        [HttpPut]
        [PrefAccess(PrefName.KioskAdminAppointmentOps)]
        [Route("api/appointment/cancel")]
        public HttpResponseMessage Cancel(ApptCancelModel model)
        {
            // Validate must pass before AppointmentId.Value is read below; the later steps rely on
            // it having a value.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var accessDenied = CheckPatientApptAccess(model.AppointmentId.Value);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // The exceptions hash is passed through so the scheduling service can compare it with
            // current schedule state, and the result comes back in the outcome's Error.
            var schOutcome = schedulingSvc.Cancel(model.AppointmentId.Value, model.CancellationReasonId, model.AffectsRestOfSeries, model.ScheduleExceptionsHash);

            if (schOutcome.HasError)
            {
                // Scheduling failures are turned into an HTTP response by the error adapter
                // instead of being thrown, so every failure path returns through here.
                return responseErrorAdapter.ToResponseMessage(Request, schOutcome.Error);
            }

            return responseMaker.CreateOkResponse(Request, new ApptCancelResultModel(schOutcome));
        }

        [HttpPut]
        [PrefAccess(PrefName.KioskAdminAppointmentOps)]
        [Route("api/appointment/undocancel")]
        public HttpResponseMessage UndoCancel(ApptUndoCancelModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }
            // The flow is the same as Cancel: validate, check access, call the service, map the
            // error or wrap the outcome. Only the service method and the result model differ.
            var accessDenied = CheckPatientApptAccess(model.AppointmentId.Value);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // Unlike cancel, no reason id is sent; AffectsRestOfSeries decides whether later
            // appointments in the series are restored too.
            var schOutcome = schedulingSvc.UndoCancel(model.AppointmentId.Value, model.AffectsRestOfSeries, model.ScheduleExceptionsHash);

            if (schOutcome.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, schOutcome.Error);
            }

            return responseMaker.CreateOkResponse(Request, new ApptUndoCancelResultModel(schOutcome));
        }

        [HttpPut]
        [PrefAccess(PrefName.KioskAdminAppointmentOps)]
        [Route("api/appointment/undobump")]
        public HttpResponseMessage UndoBump(ApptUndoBumpModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }
            var accessDenied = CheckPatientApptAccess(model.AppointmentId.Value);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // Undo bump takes no series flag, so only the given appointment id and the exceptions
            // hash reach the service.
            var schOutcome = schedulingSvc.UndoBump(model.AppointmentId.Value, model.ScheduleExceptionsHash);

            if (schOutcome.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, schOutcome.Error);
            }

            return responseMaker.CreateOkResponse(Request, new ApptUndoBumpResultModel(schOutcome));
        }

        /// <summary>
        /// This overloads the name Cancel; Web API tells the two apart by route, and this one binds
        /// an AdminApptCancelModel.
        /// </summary>
        [HttpPut]
        [PrefAccess(PrefName.KioskAdminAppointmentOps)]
        [Route("api/appointment/admin/cancel")]
        public HttpResponseMessage Cancel(AdminApptCancelModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var accessDenied = CheckPatientApptAccess(model.AppointmentId.Value);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // AdminApptCancelType.Value requires the model's Validate to have ensured it is set.
            // The success result reuses ApptCancelResultModel, the same model as the ordinary
            // cancel.
            var schOutcome = schedulingSvc.CancelAdmin(model.AppointmentId.Value, model.DivisionAccessId, model.AdminApptCancelType.Value, model.ScheduleExceptionsHash);

            if (schOutcome.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, schOutcome.Error);
            }

            return responseMaker.CreateOkResponse(Request, new ApptCancelResultModel(schOutcome));
        }

        /// <summary>
        /// The model is bound from the query string through [FromUri], since DELETE requests here
        /// carry no body.
        /// </summary>
        [HttpDelete]
        [PrefAccess(PrefName.KioskAdminAppointmentDelete)] // administrator can delete appointment
        [Route("api/appointment")]
        public HttpResponseMessage Delete([FromUri] ApptDeleteModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // The appointment is fetched by a search on APPOINTMENT_ID rather than SafeLoad, and
            // the loaded entity itself, not its id, is passed to the delete call.
            var appt = finder.Search<AppointmentBLL>("", true, 
                new Predicate("APPOINTMENT_ID", Operator.EqualTo, model.AppointmentId.Value)
                ).FirstOrDefault();

            if (appt == null)
            {
                // The not-found response is typed as PatientApptBLL even though an AppointmentBLL
                // was searched for.
                return responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, model.AppointmentId.Value);
            }

            var accessDenied = CheckPatientApptAccess(model.AppointmentId.Value);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            var schOutcome = schedulingSvc.Delete(appt, model.AffectsRestOfSeries, model.ScheduleExceptionsHash);

            if (schOutcome.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, schOutcome.Error);
            }

            return responseMaker.CreateOkResponse(Request, new ApptDeleteResultModel(schOutcome));
        }

        [HttpGet]
        [PrefAccess(PrefName.OfficeAutoHttpRequestsAllowed)]
        [Route("api/appointment/{appointmentId:int}/HasRecurrencePatternStorage")]
        public HttpResponseMessage HasRecurrencePatternStorage(int appointmentId)
        {
            var appt = finder.SafeLoad<AppointmentBLL>(appointmentId);

            if (appt == null)
            {
                return responseMaker.CreateNotFoundResponse<AppointmentBLL>(Request, appointmentId);
            }

            var accessDenied = CheckPatientApptAccess(appointmentId);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // An appointment that belongs to no series answers false at once, without loading
            // anything further.
            if (!appt.AppointmentSeriesId.HasValue)
            {
                return responseMaker.CreateOkResponse(Request, false);
            }

            var series = finder.SafeLoad<AppointmentSeriesBLL>(appt.AppointmentSeriesId.Value);

            // This yields true only when the series loads and has a non-null
            // RecurrencePatternStorage; a missing series gives false.
            return responseMaker.CreateOkResponse(Request, series?.RecurrencePatternStorage != null);
        }

        [HttpGet]
        [PrefAccess(PrefName.OfficeAutoHttpRequestsAllowed)]
        [Route("api/appointment/{appointmentId:int}/canchangerecurrence")]
        public HttpResponseMessage CanChangeRecurrence(int appointmentId)
        {
            var appt = finder.SafeLoad<AppointmentBLL>(appointmentId);

            if (appt == null)
            {
                return responseMaker.CreateNotFoundResponse<AppointmentBLL>(Request, appointmentId);
            }
            
            var accessDenied = CheckPatientApptAccess(appointmentId);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // The checker reports a problem through the callback and returns no result here. msg
            // stays null unless the callback runs, and a non-blank message becomes a 400 carrying
            // that text.
            var recChecker = new RecurrenceProceedChecker(timeSvc);
            string msg = null;
            recChecker.CanProceedWithRecurrenceChange(appt, r => msg = r);

            if (!string.IsNullOrWhiteSpace(msg))
            {
                return responseMaker.CreateBadRequestResponse(Request, msg);
            }

            return responseMaker.CreateOkResponse(Request, true);
        }

        [HttpGet]
        [PrefAccess(PrefName.OfficeAutoHttpRequestsAllowed)]
        [Route("api/appointment/{appointmentId:int}/recurrence")]
        public HttpResponseMessage GetRecurrence(int appointmentId)
        {
            var appt = finder.SafeLoad<AppointmentBLL>(appointmentId);

            if (appt == null)
            {
                return responseMaker.CreateNotFoundResponse<AppointmentBLL>(Request, appointmentId);
            }

            var accessDenied = CheckPatientApptAccess(appointmentId);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // IsPartOfASeries is checked before AppointmentSeriesId.Value is read on the next
            // load; a standalone appointment gives 204 No Content.
            if (!appt.IsPartOfASeries)
            {
                return responseMaker.CreateNoContentResponse(Request);
            }

            var series = finder.SafeLoad<AppointmentSeriesBLL>(appt.AppointmentSeriesId.Value);

            // A series that fails to load, or one with no pattern, also gives 204 rather than 404.
            if (series?.RecurrencePattern != null)
            {
                return responseMaker.CreateOkResponse(Request, series.RecurrencePattern);
            }

            return responseMaker.CreateNoContentResponse(Request);
        }
        
        /// <summary>
        /// A null RecurrencePattern in the model means the recurrence is removed; a non-null one
        /// replaces it once it has passed its own validation.
        /// </summary>
        [HttpPut]
        [PrefAccess(PrefName.KioskAdminAppointmentOps)]
        [Route("api/appointment/changerecurrence")]
        public HttpResponseMessage ChangeRecurrence(ApptChangeRecurrenceModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            if(model.RecurrencePattern != null && !model.RecurrencePattern.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, "Invalid Recurrence Pattern.");
            }

            var appointmentClassBLL = finder.SafeLoad<AppointmentBLL>(model.AppointmentId.Value);

            if (appointmentClassBLL == null)
            {
                return responseMaker.CreateNotFoundResponse<AppointmentBLL>(Request, model.AppointmentId.Value);
            }


            var accessDenied = CheckPatientApptAccess(model.AppointmentId.Value);
            if (accessDenied != null)
            {
                return accessDenied;
            }

            // The model's RowVersion is compared with the loaded appointment. On a mismatch the
            // helper fills responseMessage, whose text asks the user to refresh, and the action
            // returns it without changing anything.
            if (!this.CheckLockVersionCheck(
                responseMaker,
                false,
                model.RowVersion,
                appointmentClassBLL,
                out var responseMessage,
                "Appointment was updated prior to your save.  Please refresh."))
            {
                return responseMessage;
            }

            // The finally block releases the appointment lock whether the scheduling call returns
            // an outcome or throws. Returns made before this try block do not reach it.
            try
            {
                var schOutcome
                    = model.RecurrencePattern == null ?
                        schedulingSvc.RemoveRecurrence(appointmentClassBLL, model.ScheduleExceptionsHash) :
                        schedulingSvc.ChangeRecurrence(appointmentClassBLL, model.RecurrencePattern, model.ScheduleExceptionsHash);

                return schOutcome.HasError 
                    ? responseErrorAdapter.ToResponseMessage(Request, schOutcome.Error) 
                    : responseMaker.CreateOkResponse(Request, new ApptChangeRecurrenceResultModel(schOutcome));
            }
            finally
            {
                appointmentClassBLL.ReleaseLock();
            }
        }

        /// <summary>
        /// This returns null when access is allowed and a ready response when it is denied, so
        /// callers simply forward any non-null value. If no patient appointment loads for the id it
        /// also returns null, which leaves not-found handling to the caller.
        /// </summary>
        private HttpResponseMessage CheckPatientApptAccess(int appointmentId)
        {
            var patientAppt = finder.SafeLoad<PatientApptBLL>(appointmentId);
            if (patientAppt == null)
            {
                return null;
            }

            // A patient on the restricted list yields the restricted-access response, which is
            // checked before division membership.
            if (!restrictedAccessCache.CurrentUserCanAccess2(patientAppt.PatientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }

            if (!currentUser.CanAccessDivision(patientAppt.DivisionId.Value))
            {
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appointmentId);
            }

            return null;
        }
    }
}
