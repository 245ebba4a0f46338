/*
 * Serves the group-appointment HTTP API: it loads, creates and edits group appointments, lists
 * appointment series and their appointments, and adds or removes patients through the group
 * appointment service. Create and update both go through Save, which loads or creates the entity,
 * checks the row version on updates, maps and validates through MapAndValidate, hands the entity
 * to the scheduling service, and always releases the entity's lock. The injected current user
 * decides division access, and the restricted-access cache is applied to patient appointments
 * before they are returned. Searching and deleting are answered with Forbidden.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using TorsaNia.Common.BLL.Scheduling;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using Pref = SelveMex.Common.BLL.Prefs.PrefName;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    /// <summary>
    /// Paged entity controller over GroupApptBLL; the base class gets the finder, factory, save
    /// helper and response maker, and the rest are kept here.
    /// </summary>
    public class GroupApptController :
        ApiPagedEntityControllerBase<GroupApptBLL, GroupApptModel, GroupApptSearchArgs>
    {
        private readonly ISchedulingService schedulingSvc;
        private readonly GroupApptModelMapper mapper;
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly IGroupApptSvc groupApptSvc;
        /// <summary>
        /// Used both to apply restricted-access checks to patient appointments and when building
        /// GroupApptModel responses.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;
        /// <summary>
        /// The user of the current request, supplied through the CurrentUser attribute; every
        /// division-access decision in this controller asks it.
        /// </summary>
        private readonly DravivelUserBLL currentUser;

        public GroupApptController(
            IEntityFinder finder,
            IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker,
            ISchedulingService schedulingSvc,
            GroupApptModelMapper mapper,
            ResponseErrorAdapter responseErrorAdapter,
            IGroupApptSvc groupApptSvc,
            IRestrictedAccessCache restrictedAccessCache,
            [CurrentUser] DravivelUserBLL currentUser)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.schedulingSvc = schedulingSvc;
            this.mapper = mapper;
            this.responseErrorAdapter = responseErrorAdapter;
            this.groupApptSvc = groupApptSvc;
            this.restrictedAccessCache = restrictedAccessCache;
            this.currentUser = currentUser;
        }

        /// <summary>
        /// Overridden only to put the view preference on the base lookup.
        /// </summary>
        [HttpGet]
        [PrefAccess(Pref.GRP_APPT_VIEW_PREF_ID)]
        public override HttpResponseMessage Get(int id)
        {
            return base.Get(id);
        }

        /// <summary>
        /// Searching group appointments is not allowed.
        /// </summary>
        [HttpGet]
        [PrefAccess(Pref.GRP_APPT_VIEW_PREF_ID)]
        public override HttpResponseMessage Get(GroupApptSearchArgs args)
        {
            // Answers Forbidden no matter what arguments are sent.
            return responseMaker.CreateForbiddenResponse(Request);
        }

        [HttpPost]
        [PrefAccess(Pref.GRP_APPT_ADD_PREF_ID)]
        public override HttpResponseMessage Post(GroupApptModel model)
        {
            return Save(model, isNew: true);
        }

        [HttpPut]
        [PrefAccess(Pref.GRP_APPT_EDIT_PREF_ID)]
        public override HttpResponseMessage Put(GroupApptModel model)
        {
            return Save(model, isNew: false);
        }

        /// <summary>
        /// Deleting group appointments is not allowed.
        /// </summary>
        [NonAction]
        public override HttpResponseMessage Delete(int id)
        {
            return responseMaker.CreateForbiddenResponse(Request);
        }

        /// <summary>
        /// Runs the restricted-patient check over every patient appointment in the group before the
        /// entity goes back to the caller.
        /// </summary>
        [NonAction]
        protected override void BeforeReturnEntity(GroupApptBLL entity)
        {
            PatientRestrictedAccessHelper.ApplyRestrictedCheck<PatientApptBLL>(entity.AllPatientAppointments, this.restrictedAccessCache);
        }

        /// <summary>
        /// Create/edit an appointment.
        /// </summary>
        [NonAction]
        public HttpResponseMessage Save(
            GroupApptModel model,
            bool isNew)
        {
            // Checked before any entity is loaded, so an invalid model never creates or locks an
            // entity.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // For updates, AppointmentId must have a value, since .Value on a null nullable
            // throws.
            GroupApptBLL appt =
                isNew ? entityFactory.Create<GroupApptBLL>() : finder.SafeLoad<GroupApptBLL>(model.AppointmentId.Value);

            try
            {
                if (!isNew)
                {
                    // Only updates can reach this, when SafeLoad finds no appointment.
                    if (appt == null)
                    {
                        return responseMaker.CreateNotFoundResponse<GroupApptBLL>(Request,model.UniqueNumber.Value);
                    }

                    // Compares the client's RowVersion with the loaded entity, so an edit based on
                    // a stale copy is refused with the given message.
                    if (!this.CheckLockVersionCheck(responseMaker, false, model.RowVersion, appt, out var resp,
                        "Appointment was updated prior to your save.  Please refresh."))
                    {
                        return resp;
                    }
                }

                if (!this.MapAndValidate(model, appt, out var badRequestResponse))
                {
                    return badRequestResponse;
                }

                // A new appointment is scheduled with its recurrence pattern, while a change
                // passes whether it affects the rest of the series and the change source, which
                // must be set.
                var schedulingOutcome = isNew
                    ? schedulingSvc.New(appt, model.ScheduleExceptionsHash, model.RecurrencePattern)
                    : schedulingSvc.Change(appt, model.ScheduleExceptionsHash,
                        model.AffectsRestOfSeries, model.ChangeSource.Value);

                // On success the response carries the saved entity together with the scheduling
                // exceptions and the result reported by the scheduling service.
                return schedulingOutcome.HasError
                    ? responseErrorAdapter.ToResponseMessage(Request, schedulingOutcome.Error)
                    : responseMaker.CreateOkResponse(Request,
                        new GroupApptModel(appt, schedulingOutcome.SchedulingExceptions,
                            schedulingOutcome.Result, restrictedAccessCache));
            }
            finally
            {
                // Runs on every return path, including the early bad-request and conflict returns;
                // the null check covers the not-found case, where SafeLoad returned null.
                appt?.ReleaseLock();
            }
        }

        /// <summary>
        /// Gets a list of GroupAppt series for a division (and org)
        /// </summary>
        /// <param name="divisionId">Optional, if no provided will get all (for the org).</param>
        [HttpGet]
        [Route("api/GroupAppt/ListSeries/{divisionId:int?}")]
        [PrefAccess(Pref.GRP_APPT_VIEW_PREF_ID)]
        public HttpResponseMessage GetSeriesFromDivisionId(int? divisionId = null)
        {
            // If a division the user cannot access is passed in, return forbidden
            if (divisionId.HasValue && !currentUser.CanAccessDivision(divisionId.Value))
            {
                // A null divisionId skips this check and lists series for every division.
                return responseMaker.CreateForbiddenResponse(Request);
            }

            // Only series flagged SHOW_IN_LIST equal to 1 are fetched.
            var preds = new Predicate[]
            {
                new Predicate("SHOW_IN_LIST", Operator.EqualTo, 1),
            };
            var grpApptSeries = finder.Search<GroupAppointmentSeriesBLL>(
                mergePatientNameField: false,
                predicates: preds);

            if (divisionId.HasValue)
            {
                // Series with no division are kept. For divisionId 5, a series with DivisionId
                // null becomes 5 == 5 and stays, while one with DivisionId 3 is dropped.
                grpApptSeries = grpApptSeries.Where(d => (d.DivisionId ?? divisionId) == divisionId).ToList();
            }

            var models = grpApptSeries
                .Select(x => new GroupAppointmentSeriesModel(x))
                .ToList();
            return responseMaker.CreateOkResponse(Request, models);
        }


        /// <summary>
        /// The group appointments of a series, by start date; apptId, when given, is left out.
        /// </summary>
        [HttpGet]
        [Route("api/GroupAppt/ListFromSeries/{apptSeriesId:int}/{apptId:int?}")]
        [PrefAccess(Pref.GRP_APPT_VIEW_PREF_ID)]
        public HttpResponseMessage GetListFromSeries(int apptSeriesId, int? apptId = null)
        {
            var appts = groupApptSvc.GetListFromSeries(apptSeriesId, apptId);
            // Each appointment gets the same restricted-patient check as a single Get before it is
            // turned into a model.
            appts.ForEach(BeforeReturnEntity);
            return responseMaker.CreateOkResponse(Request, appts.Select(NewModel).ToList());
        }

        /// <summary>
        /// Checks whether or not the specified GroupAppt Series is in use by the Group Appointments
        /// </summary>
        /// <returns>True if the GroupAppt Series is in use, False if not in use</returns>
        [HttpGet]
        [PrefAccess(Pref.GRP_APPT_VIEW_PREF_ID)]
        [Route("api/GroupAppt/IsSeriesInUse/{apptSeriesId:int}")]
        public HttpResponseMessage CheckIfSeriesInUse(int apptSeriesId)
        {
            // Counts the group appointments that point at the series; any count above zero is
            // reported as in use.
            var apptsFound = finder.Search<GroupApptBLL>("", false,
                new Predicate("APPOINTMENT_SERIES_ID", Operator.EqualTo, apptSeriesId)
            ).Count;

            return responseMaker.CreateOkResponse(Request, (apptsFound > 0));

        }

        /// <summary>
        /// Add a patient to an existing group appointment.
        /// </summary>
        [HttpPost]
        [PrefAccess(Pref.GRP_APPT_EDIT_PREF_ID)]
        [Route("api/GroupAppt/AddPatient")]
        public HttpResponseMessage AddPatient(AddToGroupModel model)
        {
            // Validated before the service call, so AppointmentId and PatientId are expected to
            // have values below.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // The previous schedule-exceptions hash from the client goes to the service along with
            // the series flag.
            var result = this.groupApptSvc.AddPatient(
                groupApptId: model.AppointmentId.Value,
                patientId: model.PatientId.Value,
                addToSeries: model.AddToSeries,
                previousHash: model.ScheduleExceptionsHash);

            return !result.HasError  
                ? responseMaker.CreateOkResponse(Request, new AddToGroupResultModel(result))
                : responseErrorAdapter.ToResponseMessage(Request, result.Error);
        }

        [HttpPost]
        [PrefAccess(Pref.GRP_APPT_EDIT_PREF_ID)]
        [Route("api/GroupAppt/AddFromSignupSheet")]
        public HttpResponseMessage AddFromSignUpSheet(AddFromSignUpSheetModel model)
        {
            // Unlike AddPatient, no patient id is sent; the service works from the group
            // appointment's sign-up sheet.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            var result = this.groupApptSvc.AddFromSignUpSheet(
                groupApptId: model.AppointmentId.Value,
                addToSeries: model.AddToSeries,
                previousHash: model.ScheduleExceptionsHash);

            return !result.HasError
                ? responseMaker.CreateOkResponse(Request, new AddFromSignUpSheetResultModel(result))
                : responseErrorAdapter.ToResponseMessage(Request, result.Error);
        }

        [HttpPost]
        [PrefAccess(Pref.GRP_APPT_EDIT_PREF_ID)]
        [Route("api/GroupAppt/RemovePatient")]
        public HttpResponseMessage RemovePatient(RemoveFromGroupModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // Mirrors AddPatient, with removeFromSeries deciding whether the rest of the series is
            // affected too.
            var result = this.groupApptSvc.RemovePatient(
                groupApptId: model.AppointmentId.Value,
                patientId: model.PatientId.Value,
                removeFromSeries: model.RemoveFromSeries,
                previousHash: model.ScheduleExceptionsHash);

            return !result.HasError
                ? responseMaker.CreateOkResponse(Request, new RemoveFromGroupResultModel(result))
                : responseErrorAdapter.ToResponseMessage(Request, result.Error);
        }

        /// <summary>
        /// Runs in order: the model's own checks, a consistency check against the loaded entity,
        /// mapping onto the entity, the entity's own checks, then division access. It returns false
        /// with the response to send, or true with a null response.
        /// </summary>
        [NonAction]
        public bool MapAndValidate(GroupApptModel model, GroupApptBLL appt,
            out HttpResponseMessage badRequestResponse)
        {
            if (!model.Validate())
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, model);
                return false;
            }

            // A model that fails this consistency check against the entity gets a generic
            // bad-request message, not the model's errors.
            if (!model.ValidateAgainstEntity(appt))
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, "Suspicious Model Arguments");
                return false;
            }

            // Mapping changes appt in place, so the later checks and the caller see the model's
            // values on the entity.
            this.MapToEntity(model, appt);
            if (!appt.Validate())
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, appt);
                return false;
            }

            // Uses the division from the model, so moving an appointment needs access to the
            // target division; DivisionId must have a value here.
            if (!currentUser.CanAccessDivision(model.DivisionId.Value))
            {
                badRequestResponse = responseMaker.CreateForbiddenResponse<GroupApptBLL>(Request,model.UniqueNumber.Value);
                return false;
            }

            badRequestResponse = null;
            return true;
        }

        [HttpPost]
        [PrefAccess(Pref.GRP_APPT_EDIT_PREF_ID)]
        [Route("api/GroupAppt/AllowableChange")]
        public HttpResponseMessage GetAllowableChange([FromBody]GroupApptModel model)
        {
            // Loads an existing appointment and maps the edit onto it only to judge the change; no
            // scheduling call or save happens in this method.
            GroupApptBLL appt = finder.SafeLoad<GroupApptBLL>(model.AppointmentId.Value);

            if (appt == null)
            {
                return responseMaker.CreateNotFoundResponse<GroupApptBLL>(Request, model.UniqueNumber.Value);
            }

            if (!this.MapAndValidate(model, appt, out var badRequestResponse))
            {
                return badRequestResponse;
            }

            // The helper gets the mapped entity, the requested recurrence pattern and the change
            // source, which must be set.
            var helper = new ApptSeriesChangeHelper(appt, model.RecurrencePattern,
                model.ChangeSource.Value, finder, entityFactory);

            // DayChanged is read after mapping, so it reflects the edit in the request, and it
            // counts only when the appointment belongs to a series.
            var result = new AllowableChangeResponseModel
            {
                AllowableChange = helper.GetAllowableChange(),
                IsPartOfSeriesAndDayChanged = appt.IsPartOfASeries && appt.DayChanged
            };

            return responseMaker.CreateOkResponse(Request, result);

        }

        /// <summary>
        /// Builds one predicate on APPOINTMENT_ID from the search's unique field.
        /// </summary>
        protected override Predicate[] GetPreds(GroupApptSearchArgs args)
        {
            var searchHelper = new SearchHelper();
            searchHelper.AddPredicate("APPOINTMENT_ID", args.UniqueField);
            return searchHelper.Predicates.ToArray();
        }

        /// <summary>
        /// Returns null when the user may access the entity's division, meaning access is granted;
        /// otherwise it returns a Forbidden response naming the entity's unique number.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(GroupApptBLL entity)
        {
            if (currentUser.CanAccessDivision(entity.DivisionId.Value))
            {
                return null;
            }

            return responseMaker.CreateForbiddenResponse<GroupApptBLL>(Request, entity.UniqueNumber.Value);
        }

        /// <summary>
        /// Models built here get the restricted-access cache so patient data can be handled by its
        /// access rules.
        /// </summary>
        protected override GroupApptModel NewModel(GroupApptBLL entity)
        {
            return new GroupApptModel(entity, this.restrictedAccessCache);
        }

        /// <summary>
        /// Hands all field mapping to the injected mapper, which MapAndValidate also reaches
        /// through this override.
        /// </summary>
        protected override void MapToEntity(GroupApptModel model, GroupApptBLL entity)
        {
            this.mapper.MapToEntity(model, entity);
        }
    }
}
