/*
 * Serves the patient appointment API. It loads one appointment by id or pages through a patient's
 * appointments, creates and updates appointments through the scheduling service, and handles
 * single-purpose edits: no-show, check-in and check-out, location, tag and clinical time stamps.
 * Most edits follow the same path: GetPatientAppt loads the appointment, the current user's
 * division access is checked, CheckLock takes an edit lock, the change is saved in a TransBLL, and
 * the lock is released. Create and update run ValidateAndCheckAccess and then MapAndValidate.
 * Mapping reads the DoDotToggleProperties instance flag, so callers must set that flag before they
 * map.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.Scheduling;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    /// <summary>
    /// Builds on the paged entity controller base, which supplies finder, entityFactory, saveHelper
    /// and responseMaker, and the paged search that GetPreds filters.
    /// </summary>
    public class PatientApptController : ApiPagedEntityControllerBase<PatientApptBLL, PatientApptModel, PatientApptSearchArgs>
    {
        /// <summary>
        /// Checked per patient, both to refuse saves and to set the restricted-access flag on every
        /// returned model.
        /// </summary>
        private readonly SelveMex.Common.BLL.RestrictedAccess.IRestrictedAccessCache restrictedAccessCache;
        /// <summary>
        /// Creates or changes appointments; the returned outcome carries either an error or the
        /// scheduling exceptions and result.
        /// </summary>
        private readonly ISchedulingService schedulingSvc;
        /// <summary>
        /// Copies request model values onto the entity; how much it copies depends on
        /// DoDotToggleProperties.
        /// </summary>
        private readonly PatientApptModelMapper mapper;
        /// <summary>
        /// Opens transactions for the edits that save directly rather than through saveHelper.
        /// </summary>
        private readonly SelveMex.Common.BLL.ITransFactory transFactory;
        private readonly UndoAppointmentCheckinHelper undoAppointmentCheckinHelper;
        /// <summary>
        /// The single clock used for every check-in, check-out, exam and triage time stamp this
        /// controller writes.
        /// </summary>
        private readonly SelveMex.Common.BLL.Util.ITimeSvc timeSvc;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        /// <summary>
        /// Injected through the CurrentUser attribute; its CanAccessDivision result gates nearly
        /// every action.
        /// </summary>
        private readonly SelveMex.Common.BLL.User.DravivelUserBLL currentUser;

        public PatientApptController(SelveMex.Common.BLL.IEntityFinder finder, SelveMex.Common.BLL.IEntityFactory entityFactory, WebApiSaveHelper saveHelper, SelveMex.Common.BLL.RestrictedAccess.IRestrictedAccessCache restrictedAccessCache, IHTTPResponseMaker responseMaker, ISchedulingService schedulingSvc, PatientApptModelMapper mapper, SelveMex.Common.BLL.ITransFactory transFactory, UndoAppointmentCheckinHelper undoAppointmentCheckinHelper, SelveMex.Common.BLL.Util.ITimeSvc timeSvc, ResponseErrorAdapter responseErrorAdapter, [CurrentUser] SelveMex.Common.BLL.User.DravivelUserBLL currentUser) : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.schedulingSvc = schedulingSvc;
            this.mapper = mapper;
            this.transFactory = transFactory;
            this.undoAppointmentCheckinHelper = undoAppointmentCheckinHelper;
            this.timeSvc = timeSvc;
            this.responseErrorAdapter = responseErrorAdapter;
            this.currentUser = currentUser;
        }

        /// <summary>
        /// A GET that binds a PatientApptModel from the query string always gets 405 Method Not
        /// Allowed, and nothing is loaded.
        /// </summary>
        [HttpGet]
        public virtual HttpResponseMessage Get([FromUri]PatientApptModel searchArgs)
        {
            return responseMaker.CreateMethodNotAllowedResponse(Request); // Force GET by id.
        }

        /// <summary>
        /// SafeLoad yields null for an unknown id, which gives a 404. The division is checked
        /// before the model is built, so a caller without access gets a 403 and no appointment
        /// data. DivisionId is read with .Value, so a loaded appointment is expected to have a
        /// division.
        /// </summary>
        [HttpGet, PrefAccess(PrefName.ACCESS_OTHER_PROVIDER_APPTS)]
        public override HttpResponseMessage Get(int id)
        {
            PatientApptBLL appt = finder.SafeLoad<PatientApptBLL>(id);
            if (appt == null)
                return responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, id);
            if (!currentUser.CanAccessDivision(appt.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, id);
            var model = NewModel(appt);
            return responseMaker.CreateOkResponse(Request, model);
        }

        /// <summary>
        /// Adds the preference check to the base paged search; the filtering itself comes from
        /// GetPreds.
        /// </summary>
        [HttpGet, PrefAccess(PrefName.ACCESS_OTHER_PROVIDER_APPTS)]
        public override HttpResponseMessage Get(PatientApptSearchArgs args)
        {
            return base.Get(args);
        }

        /// <summary>
        /// Create and update share Save; the flag chooses between a new entity and loading an
        /// existing one.
        /// </summary>
        [HttpPost, PrefAccess(PrefName.APPOINTMENT_CAN_ADD_APPT)]
        public override HttpResponseMessage Post(PatientApptModel model)
        {
            return this.Save(model, true);
        }

        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        public override HttpResponseMessage Put(PatientApptModel model)
        {
            return this.Save(model, false);
        }

        /// <summary>
        /// Dry run for an edit. It maps the proposed model onto the loaded appointment and asks
        /// ApptSeriesChangeHelper which change scope is allowed, but it takes no lock and saves
        /// nothing. The body must carry AppointmentId and ChangeSource, because both are read with
        /// .Value.
        /// </summary>
        [HttpPost, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/AllowableChange")]
        public HttpResponseMessage GetAllowableChange([FromBody] PatientApptModel model)
        {
            PatientApptBLL existing;
            HttpResponseMessage notFoundResponse;
            if (!GetPatientAppt(model.AppointmentId.Value, out existing, out notFoundResponse))
                return notFoundResponse;
            if (!this.currentUser.CanAccessDivision(existing.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, existing.AppointmentId.Value);
            // Set to true here so the mapping always includes the toggle properties, whatever
            // AffectsRestOfSeries says. Save instead copies that value from the model.
            this.DoDotToggleProperties = true;
            HttpResponseMessage badRequestResponse;
            if (!MapAndValidate(model, existing, out badRequestResponse))
                return badRequestResponse;
            var seriesChange = new ApptSeriesChangeHelper(existing, model.RecurrencePattern, model.ChangeSource.Value, finder, entityFactory);
            AllowableChangeResponseModel resp = new AllowableChangeResponseModel();
            resp.AllowableChange = seriesChange.GetAllowableChange();
            // Read after MapAndValidate has applied the model, so DayChanged reflects the entity
            // with the proposed values on it.
            resp.IsPartOfSeriesAndDayChanged = existing.IsPartOfASeries && existing.DayChanged;
            return responseMaker.CreateOkResponse(Request, resp);
        }

        /// <summary>
        /// Marked NonAction so routing never reaches it; if it is called directly it still answers
        /// 403.
        /// </summary>
        [NonAction]
        public override HttpResponseMessage Delete(int id)
        {
            return responseMaker.CreateForbiddenResponse(Request, (string)null);
        }

        /// <summary>
        /// Order matters: access and validation come first, then the entity is created or loaded,
        /// then the row-version check on updates, then mapping, then the scheduling service. The
        /// first failure becomes the response.
        /// </summary>
        [NonAction]
        public HttpResponseMessage Save(PatientApptModel model, bool isNew)
        {
            HttpResponseMessage badRequestResponse;
            if (!ValidateAndCheckAccess(model, out badRequestResponse))
                return badRequestResponse;
            // On an update, AppointmentId.Value is required; for a new appointment the factory
            // supplies a blank entity.
            PatientApptBLL appt = isNew ? entityFactory.Create<PatientApptBLL>() : finder.SafeLoad<PatientApptBLL>(model.AppointmentId.Value);
            // The finally releases the lock on every exit past this point, including validation
            // failures. The null-conditional covers an update whose target was not found.
            try
            {
                if (!isNew)
                {
                    if (appt == null)
                        return responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, model.UniqueNumber.Value);
                    HttpResponseMessage lockResponse;
                    // Optimistic concurrency: if the entity's row version differs from the
                    // RowVersion the client sent, the record changed after the client read it and
                    // the update is refused with this message.
                    if (!this.CheckLockVersionCheck(responseMaker, false, model.RowVersion, appt, out lockResponse, "Appointment was updated prior to your save."))
                        return lockResponse;
                }
                // Toggle properties are mapped only when the edit is meant to carry through the
                // rest of the series.
                this.DoDotToggleProperties = model.AffectsRestOfSeries;
                HttpResponseMessage errorResponse;
                if (!MapAndValidate(model, appt, out errorResponse))
                    return errorResponse;
                // A new appointment passes its recurrence pattern; a change passes
                // AffectsRestOfSeries and ChangeSource, and ChangeSource must be present on
                // updates.
                SchedulingOutcome outcome = isNew ? schedulingSvc.New(appt, model.ScheduleExceptionsHash, model.RecurrencePattern) : schedulingSvc.Change(appt, model.ScheduleExceptionsHash, model.AffectsRestOfSeries, model.ChangeSource.Value);
                if (outcome.HasError)
                    return responseErrorAdapter.ToResponseMessage(Request, outcome.Error);
                else
                {
                    // The response echoes the saved entity with the scheduling exceptions and
                    // result, plus whether the current user may see this patient.
                    var respModel = new PatientApptModel(appt, outcome.SchedulingExceptions, outcome.Result, restrictedAccessCache.CurrentUserCanAccess2(appt.PatientId));
                    return responseMaker.CreateOkResponse(Request, respModel);
                }
            }
            finally { appt?.ReleaseLock(); }
        }

        /// <summary>
        /// noShow=false sets the status to Scheduled, not to whatever status the appointment had
        /// before it was marked a no-show.
        /// </summary>
        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/{appointmentId:int}/NoShow/{noShow:bool}")]
        public HttpResponseMessage ToggleNoShow([FromUri] int appointmentId, [FromUri] bool noShow)
        {
            PatientApptBLL appt;
            HttpResponseMessage notFoundResponse;
            if (!GetPatientAppt(appointmentId, out appt, out notFoundResponse))
                return notFoundResponse;
            if (!this.currentUser.CanAccessDivision(appt.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
            HttpResponseMessage lockResponseMessage;
            if (!CheckLock(appt, out lockResponseMessage))
                return lockResponseMessage;
            try
            {
                appt.Refresh(true); // Don't trust the casted Appt we get from the finder. 
                AppointmentStatus newStatus = noShow ? SelveMex.Common.BLL.AppointmentStatus.NoShow : SelveMex.Common.BLL.AppointmentStatus.Scheduled;
                // The save is skipped when the status already matches, so repeating the call is a
                // no-op that still returns 200.
                if (appt.ApptStatus != newStatus)
                {
                    using (TransBLL trans = transFactory.CreateTrans())
                    {
                        // The appointment locked by CheckLock is registered with the transaction
                        // before it is saved into it.
                        trans.LockedObjects.Add(appt);
                        appt.ApptStatus = newStatus;
                        appt.Save(trans);
                        trans.Commit();
                    }
                }
                return responseMaker.CreateOkResponse(Request, (object)null);
            }
            finally { appt.ReleaseLock(); }
        }

        /// <summary>
        /// AppointmentId is bound from the route segment into the args model, which must pass
        /// Validate before any lookup.
        /// </summary>
        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/{appointmentId:int}/checkin")]
        public HttpResponseMessage CheckIn([FromUri] CheckInArgsModel args)
        {
            if (!args.Validate())
                return responseMaker.CreateBadRequestResponse(Request, args, null);
            PatientApptBLL appt;
            HttpResponseMessage notFoundResponse;
            if (!GetPatientAppt(args.AppointmentId, out appt, out notFoundResponse))
                return notFoundResponse;
            if (!this.currentUser.CanAccessDivision(appt.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
            // An appointment that is already checked in keeps its original time, so a second call
            // only returns the current state.
            if (appt.CheckedIn)
                return responseMaker.CreateOkResponse(Request, new CheckInResultModel(appt));
            // This path takes no explicit lock; saveHelper saves the entity and builds the
            // response body from the lambda.
            appt.CheckIn = this.timeSvc.Now;
            return saveHelper.Save(appt, Request, () => new CheckInResultModel(appt));
        }

        /// <summary>
        /// The helper reports problems through the callback instead of throwing; any non-blank
        /// message becomes a 400. This method does no access checks of its own and passes
        /// currentUser along.
        /// </summary>
        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/{appointmentId:int}/undocheckin")]
        public HttpResponseMessage UndoCheckIn([FromUri] int appointmentId)
        {
            string errorMessage = null;
            undoAppointmentCheckinHelper.UndoCheckInAppointment(appointmentId, (err) => errorMessage = err, currentUser);

            if (!string.IsNullOrWhiteSpace(errorMessage))
            {
                return responseMaker.CreateBadRequestResponse(Request, errorMessage);
            }
            else
            {
                return responseMaker.CreateOkResponse(Request, (object)null);
            }
        }

        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/{appointmentId:int}/checkout")]
        public HttpResponseMessage CheckOut([FromUri] int appointmentId)
        {
            PatientApptBLL appt;
            HttpResponseMessage notFoundResponse;
            if (!GetPatientAppt(appointmentId, out appt, out notFoundResponse))
                return notFoundResponse;
            if (!this.currentUser.CanAccessDivision(appt.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
            HttpResponseMessage lockResponseMessage;
            if (!CheckLock(appt, out lockResponseMessage))
                return lockResponseMessage;
            try
            {
                LockResult result = appt.LockAndReport();
                if (!result.AcquiredLock)
                    return responseMaker.CreateEditConflictResponse(Request, appt, result);
                // The appointment is refreshed after the lock is held, so the check-out time is
                // written onto current data rather than the copy loaded before locking.
                using (TransBLL trans = transFactory.CreateTrans())
                {
                    appt.Refresh(true);
                    trans.LockedObjects.Add(appt);
                    appt.CheckOut = this.timeSvc.Now;
                    appt.Save(trans);
                    trans.Commit();
                    appt.AcceptChanges();
                    return responseMaker.CreateOkResponse(Request, (object)null);
                }
            }
            finally { appt.ReleaseLock(); }
        }

        /// <summary>
        /// Needs a different preference from the edit endpoints: the right to edit other providers'
        /// appointments.
        /// </summary>
        [HttpGet, PrefAccess(PrefName.SCHEDULE_APPTS_CAN_EDIT_OTHER_PROVIDER_APPTS)]
        [Route("api/PatientAppt/{appointmentId:int}/series")]
        public HttpResponseMessage Series([FromUri] int appointmentId)
        {
            PatientApptBLL appt;
            HttpResponseMessage notFoundResponse;
            if (!GetPatientAppt(appointmentId, out appt, out notFoundResponse))
                return notFoundResponse;
            if (!this.currentUser.CanAccessDivision(appt.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
            // An appointment outside any series has no series id to report, so the 404 is built
            // with -1.
            if (!appt.AppointmentSeriesId.HasValue)
                return responseMaker.CreateNotFoundResponse<PatAppointmentSeriesBLL>(Request, -1);
            // Uses Load rather than SafeLoad; the null check below still turns a missing series
            // into a 404.
            var series = finder.Load<PatAppointmentSeriesBLL>(appt.AppointmentSeriesId.Value);
            if (series == null)
                return responseMaker.CreateNotFoundResponse<PatAppointmentSeriesBLL>(Request, appt.AppointmentSeriesId.Value);
            return responseMaker.CreateOkResponse(Request, new PatAppointmentSeriesModel(series));
        }

        /// <summary>
        /// The location segment is optional. For example, PUT api/PatientAppt/5/location/7 sets
        /// location 7, and PUT api/PatientAppt/5/location clears it. The division check happens
        /// inside SetLocation. No lock or explicit transaction is taken here.
        /// </summary>
        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/{appointmentId:int}/location/{locationId:int?}")]
        public HttpResponseMessage Location([FromUri]int appointmentId, [FromUri]int? locationId = null)
        {
            PatientApptBLL appt;
            HttpResponseMessage getResp;
            if (!GetPatientAppt(appointmentId, out appt, out getResp))
                return getResp;
            HttpResponseMessage setResp;
            if (!this.SetLocation(locationId, appt, out setResp))
                return setResp;
            return this.saveHelper.Save(appt, Request, () => null);
        }

        /// <summary>
        /// Try-style helper. It returns false with a ready 403 or 404 in errorResponse. The
        /// appointment is changed only after the division check passes and the location exists.
        /// </summary>
        private bool SetLocation(int? locationId, PatientApptBLL appt, out HttpResponseMessage errorResponse)
        {
            errorResponse = null;
            if (!currentUser.CanAccessDivision(appt.DivisionId.Value))
            {
                errorResponse = this.responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
                return false;
            }
            if (locationId.HasValue)
            {
                // The loaded location is not kept; the load only confirms the id exists before it
                // is stored.
                if (finder.SafeLoad<SelveMex.Common.BLL.Lookup.LocationBLL>(locationId.Value) == null)
                {
                    errorResponse = responseMaker.CreateNotFoundResponse<SelveMex.Common.BLL.Lookup.LocationBLL>(Request, locationId.Value);
                    return false;
                }
                appt.LocationId = locationId.Value;
            }
            else
            {
                appt.LocationId = null;
            }
            return true;
        }

        /// <summary>
        /// Tag and optional location change in one transaction. Every early return inside the using
        /// disposes the transaction without committing it.
        /// </summary>
        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/ApplyTag")]
        public HttpResponseMessage ApplyTag(ApplyTagModel model)
        {
            if (!model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model, null);
            PatientApptBLL appt;
            HttpResponseMessage notFoundResponse;
            if (!GetPatientAppt(model.AppointmentId.Value, out appt, out notFoundResponse))
                return notFoundResponse;
            if (!this.currentUser.CanAccessDivision(appt.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
            using (TransBLL trans = this.transFactory.CreateTrans())
            {
                HttpResponseMessage lockResponseMessage;
                if (!CheckLock(appt, out lockResponseMessage))
                    return lockResponseMessage;
                trans.LockedObjects.Add(appt);
                // A tag id applies that tag; no tag id clears the current tag.
                if (model.AppointmentTagId.HasValue)
                {
                    var apptTag = this.finder.SafeLoad<AppointmentTagBLL>(model.AppointmentTagId.Value);
                    if (apptTag == null)
                        return responseMaker.CreateNotFoundResponse<AppointmentTagBLL>(Request, model.AppointmentTagId.Value);
                    appt.ApplyTag(trans, apptTag);
                }
                else
                {
                    appt.ClearTag(trans);
                }
                HttpResponseMessage setLocationResponse;
                // Unlike the Location endpoint, a missing LocationId here leaves the location
                // unchanged rather than clearing it.
                if (model.LocationId.HasValue && !this.SetLocation(model.LocationId, appt, out setLocationResponse))
                    return setLocationResponse;
                // The save joins the same transaction, so the tag change and the location change
                // are committed together.
                var response = this.saveHelper.Save(appt, trans, Request, () => null);
                trans.Commit();
                return response;
            }
        }

        /// <summary>
        /// Matching ignores case: "examIn" becomes "EXAMIN" and sets ExamIn. A null target is
        /// treated as empty and falls to the 400 branch.
        /// </summary>
        [HttpPut, PrefAccess(PrefName.APPOINTMENT_CAN_EDIT_APPT)]
        [Route("api/PatientAppt/{appointmentId:int}/SetTime/{timeTarget}")]
        public HttpResponseMessage SetTime([FromUri] int appointmentId, [FromUri] string timeTarget)
        {
            PatientApptBLL appt;
            HttpResponseMessage notFoundResponse;
            if (!GetPatientAppt(appointmentId, out appt, out notFoundResponse))
                return notFoundResponse;
            if (!this.currentUser.CanAccessDivision(appt.DivisionId.Value))
                return responseMaker.CreateForbiddenResponse<PatientApptBLL>(Request, appt.AppointmentId.Value);
            using (TransBLL trans = this.transFactory.CreateTrans())
            {
                HttpResponseMessage lockResponseMessage;
                if (!CheckLock(appt, out lockResponseMessage))
                    return lockResponseMessage;
                trans.LockedObjects.Add(appt);
                switch ((timeTarget ?? "").ToUpper())
                {
                    case "EXAMIN":
                        appt.ExamIn = this.timeSvc.Now;
                        break;
                    case "EXAMOUT":
                        appt.ExamOut = this.timeSvc.Now;
                        break;
                    case "TRIAGEIN":
                        appt.TriageIn = this.timeSvc.Now;
                        break;
                    case "TRIAGEOUT":
                        appt.TriageOut = this.timeSvc.Now;
                        break;
                    default:
                        // Returning from inside the using disposes the transaction uncommitted, so
                        // nothing is written for an unknown target.
                        return responseMaker.CreateBadRequestResponse(Request, $"Invalid time target: {timeTarget}.");
                }
                var response = this.saveHelper.Save(appt, trans, Request, () => null);
                trans.Commit();
                return response;
            }
        }

        #region Utility Methods

        /// <summary>
        /// Checks run in this order, and the first failure is returned: model rules, recurrence
        /// pattern, restricted patient access, then division. DivisionId must be present on the
        /// model.
        /// </summary>
        [NonAction]
        public bool ValidateAndCheckAccess(PatientApptModel model, out HttpResponseMessage badRequestResponse)
        {
            if (!model.Validate())
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, model, null);
                return false;
            }
            // When RecurrencePattern is null the expression is null, which is not equal to false,
            // so an absent pattern passes.
            if (model.RecurrencePattern?.Validate() == false)
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, model.RecurrencePattern, null);
                return false;
            }
            if (!restrictedAccessCache.CurrentUserCanAccess2(model.PatientId))
            {
                badRequestResponse = responseMaker.CreateRestrictedAccessResponse(Request, null);
                return false;
            }
            if (!currentUser.CanAccessDivision(model.DivisionId.Value))
            {
                badRequestResponse = responseMaker.CreateForbiddenResponse(Request, "You do not have access to supplied division.");
                return false;
            }
            badRequestResponse = null;
            return true;
        }

        /// <summary>
        /// ValidateAgainstEntity runs before mapping so that a model inconsistent with its target
        /// is rejected untouched. The entity's own Validate runs after mapping, so a failure at
        /// that point leaves the mapped values on the in-memory entity.
        /// </summary>
        [NonAction]
        public bool MapAndValidate(PatientApptModel model, PatientApptBLL pa, out HttpResponseMessage badRequestResponse)
        {
            if (!model.ValidateAgainstEntity(pa))
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, "Suspicious Model Arguments"); // This is suspicious.
                return false;
            }
            MapToEntity(model, pa);
            if (!pa.Validate())
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, pa, null);
                return false;
            }
            badRequestResponse = null;
            return true;
        }

        /// <summary>
        /// Only PatientId turns into a predicate, on the PATIENT_ID column; search-arg members not
        /// added here do not filter the page.
        /// </summary>
        protected override Predicate[] GetPreds(PatientApptSearchArgs args)
        {
            SearchHelper preds = new SearchHelper();
            preds.AddPredicate("PATIENT_ID", args.PatientId);

            return preds.Predicates.ToArray();
        }

        /// <summary>
        /// Try-style lookup: on false, notFoundResponse already holds a 404 naming the id.
        /// </summary>
        private bool GetPatientAppt(int appointmentId, out PatientApptBLL appt, out HttpResponseMessage notFoundResponse)
        {
            notFoundResponse = null;
            appt = finder.SafeLoad<PatientApptBLL>(appointmentId);
            if (appt == null)
            {
                notFoundResponse = responseMaker.CreateNotFoundResponse<PatientApptBLL>(Request, appointmentId);
                return false;
            }
            return true;
        }

        /// <summary>
        /// On success the caller holds the appointment's lock and must call ReleaseLock. On failure
        /// the edit-conflict response is built from the lock result.
        /// </summary>
        private bool CheckLock(PatientApptBLL appt, out HttpResponseMessage lockResponseMessage)
        {
            lockResponseMessage = null;
            SelveMex.Common.BLL.Locking.LockResult result = appt.LockAndReport();
            if (!result.AcquiredLock)
            {
                lockResponseMessage = responseMaker.CreateEditConflictResponse(Request, appt, result);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Every single-entity response carries whether the current user may access this patient.
        /// </summary>
        protected override PatientApptModel NewModel(PatientApptBLL entity)
        {
            return new PatientApptModel(entity, restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId));
        }

        /// <summary>
        /// Reads DoDotToggleProperties at call time, so Save and GetAllowableChange set it first.
        /// </summary>
        protected override void MapToEntity(PatientApptModel model, PatientApptBLL entity)
        {
            mapper.MapToEntity(model, entity, this.DoDotToggleProperties);
        }

        /// <summary>
        /// Instance state shared between the action that sets it and MapToEntity, which reads it
        /// during mapping.
        /// </summary>
        public bool DoDotToggleProperties { get; set; }
        #endregion
    }
}
