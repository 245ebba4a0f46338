/*
 * Handles create, update and read of administrative appointments, plus a check of which series
 * changes are allowed. Both Save and GetAllowableChange load the appointment and validate the
 * model against it. They then map the model onto the entity, run access checks and release the
 * entity's lock in a finally block. Save hands the mapped entity to the scheduling service, which
 * creates or changes it and reports either an error or scheduling exceptions. Listing by search
 * arguments and deletion are refused with Forbidden rather than served.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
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
using EvmeTra.WebAPI.Common.Models;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;
using EntityFinder=SelveMex.Common.BLL.EntityFinder;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    /// <summary>Web API controller to search, create and edit AdminAppt entity objects.</summary>
    public class AdminApptController : ApiPagedEntityControllerBase<AdminApptBLL, AdminApptModel, AdminApptSearchArgs>
    {
        #region FIELDS
        readonly ISchedulingService schedulingSvc;
        readonly AdminApptModelMapper mapper;
        readonly ResponseErrorAdapter responseErrorAdapter;
        readonly IAccessCheck accessCheck;
        /// <summary>
        /// Injected through the CurrentUser attribute; its division list and id drive every access
        /// check in this controller.
        /// </summary>
        readonly DravivelUserBLL currentUser;
        #endregion

        #region CONSTRUCTOR
        /// <summary>Class constructor</summary>
        public AdminApptController(IEntityFinder finder,
                              IEntityFactory entityFactory,
                              WebApiSaveHelper saveHelper,
                              IHTTPResponseMaker responseMaker,
                              ISchedulingService schedulingSvc,
                              AdminApptModelMapper mapper,
                              ResponseErrorAdapter responseErrorAdapter,
                              IAccessCheck accessCheck,
                              [CurrentUser] DravivelUserBLL currentUser)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.schedulingSvc = schedulingSvc;
            this.mapper = mapper;
            this.responseErrorAdapter = responseErrorAdapter;
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
        }
        #endregion

        #region OVERRIDDEN HTTP VERBS

        /// <inheritdoc />
        [PrefAccess(PrefName.SchedulingAccess)]
        public override HttpResponseMessage Get(AdminApptSearchArgs arg)
        {
            // Searching through this endpoint always answers Forbidden, whatever the arguments,
            // even though GetPreds still defines a predicate.
            return responseMaker.CreateForbiddenResponse(Request, (string)null);
        }

        /// <inheritdoc />
        [HttpGet]
        [PrefAccess(PrefName.SchedulingAccess)]
        public override HttpResponseMessage Get(int id)
        {
            return base.Get(id);
        }

        /// <inheritdoc />
        [HttpPost]
        [PrefAccess(PrefName.SchedulingCreate)]
        public override HttpResponseMessage Post(AdminApptModel model)
        {
            return Save(model, true);
        }

        /// <inheritdoc />
        [HttpPut]
        [PrefAccess(PrefName.SchedulingUpdate)]
        public override HttpResponseMessage Put(AdminApptModel model)
        {
            return Save(model, false);
        }

        /// <inheritdoc />
        [NonAction]
        public override HttpResponseMessage Delete(int id)
        {
            // Marked NonAction so routing never reaches it; a direct call still answers Forbidden.
            return responseMaker.CreateForbiddenResponse(Request, (string)null);
        }

        [NonAction]
        public HttpResponseMessage Save(AdminApptModel model, bool isNew)
        {
            // The model is checked on its own before any entity is created or loaded, so a bad
            // request touches nothing stored.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // For an update, AppointmentId.Value is read unconditionally, so an update model needs
            // an id; SafeLoad may return null, which is handled just below.
            var appt = isNew ? entityFactory.Create<AdminApptBLL>() : finder.SafeLoad<AdminApptBLL>(model.AppointmentId.Value);

            try
            {

                if (!isNew)
                {
                    if (appt == null)
                    {
                        return responseMaker.CreateNotFoundResponse<AdminApptBLL>(Request, model.UniqueNumber.Value);
                    }

                    HttpResponseMessage lvcResponse;
                    // Compares the model's RowVersion with the loaded entity before anything is
                    // mapped onto it; on a mismatch the prepared response carries the given
                    // message.
                    if (!this.CheckLockVersionCheck(responseMaker, false, model.RowVersion, appt, out lvcResponse, "Appointment was updated prior to your save."))
                    {
                        return lvcResponse;
                    }
                }

                HttpResponseMessage badRequestResponse;
                if (!MapAndValidate(model, appt, out badRequestResponse))
                {
                    return badRequestResponse;
                }

                if (!isNew)
                {
                    // For updates the division check looks up the stored appointment by id; a
                    // non-null response means access is denied and is returned as is.
                    var accessResponse = CheckEntityAccess(appt);
                    if (accessResponse != null)
                    {
                        return accessResponse;
                    }
                }
                else if (!appt.ResourcesInUsersDivisions(currentUser.UserAccessDivisions.Select(d => d.DivisionId.Value).ToList()))
                {
                    return responseMaker.CreateForbiddenResponse(Request, "You do not have access to one or more of the specified Users or Resources.");  
                }

                // Creation passes the recurrence pattern, while a change passes whether it affects
                // the rest of the series and its change source.
                var res = isNew ? schedulingSvc.New(appt, model.ScheduleExceptionsHash, model.RecurrencePattern) : schedulingSvc.Change(appt, model.ScheduleExceptionsHash, model.AffectsRestOfSeries, model.ChangeSource.Value);
            
                // On error, the adapter turns the scheduling error into a response; otherwise the
                // returned model is rebuilt from the entity, the scheduling exceptions and the
                // service result.
                return res.HasError ?
                    responseErrorAdapter.ToResponseMessage(Request, res.Error) :
                    responseMaker.CreateOkResponse(Request, new AdminApptModel(appt, res.SchedulingExceptions, res.Result));
            }
            finally
            {
                // Runs on every exit, including the early returns above and any exception; the
                // null-conditional covers a failed load.
                appt?.ReleaseLock();
            }
        }

        [NonAction]
        public bool MapAndValidate(AdminApptModel model, AdminApptBLL appt, out HttpResponseMessage badRequestResponse)
        {
            if (!model.ValidateAgainstEntity(appt))
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, "Suspicious Model Arguments");
                return false;
            }

            // Mapping changes the entity in place, so after this line the entity no longer
            // reflects its stored values.
            MapToEntity(model, appt);

            if (!appt.Validate())
            {
                badRequestResponse = responseMaker.CreateBadRequestResponse(Request, appt);
                return false;
            }

            badRequestResponse = null;

            return true;
        }

        [HttpPost]
        [PrefAccess(PrefName.SchedulingUpdate)]
        [Route("api/AdminAppt/AllowableChange")]
        public HttpResponseMessage GetAllowableChange([System.Web.Http.FromBody]AdminApptModel model)
        {
            var appt = finder.SafeLoad<AdminApptBLL>(model.AppointmentId.Value);
            try
            {
            if (appt == null)
            {
                return responseMaker.CreateNotFoundResponse<AdminApptBLL>(Request, model.UniqueNumber.Value);
            }

            // Unlike Save, the access check runs before mapping, so a denied user's model is never
            // applied to the entity.
            var accessResponse = CheckEntityAccess(appt);
            if (accessResponse != null)
            {
                return accessResponse;
            }

            HttpResponseMessage badRequestResponse;
            // Mapping here changes only the in-memory entity; as in Save, the finally block
            // calls ReleaseLock.
            if (!MapAndValidate(model, appt, out badRequestResponse))
            {
                return badRequestResponse;
            }

            // The series helper works from the mapped entity, so the allowable change reflects the
            // proposed edits, not the stored appointment.
            var series = new ApptSeriesChangeHelper(appt, model.RecurrencePattern, model.ChangeSource.Value, finder, entityFactory);

            var response = new AllowableChangeResponseModel
            {
                AllowableChange = series.GetAllowableChange(),
                IsPartOfSeriesAndDayChanged = appt.IsPartOfASeries && appt.DayChanged,
            };

            return responseMaker.CreateOkResponse(Request, response);
            }
            finally
            {
                appt?.ReleaseLock();
            }
        }

        #endregion

        #region CORE METHODS
        /// <inheritdoc />
        protected override Predicate[] GetPreds(AdminApptSearchArgs args)
        {
            var preds = new SearchHelper();

            // Only one predicate exists: the appointment id column matched against the args'
            // UniqueField.
            preds.AddPredicate("APPOINTMENT_ID", args.UniqueField);

            return preds.Predicates.ToArray();
        }

        /// <inheritdoc />
        protected override HttpResponseMessage CheckEntityAccess(AdminApptBLL entity)
        {
            // Access is decided by the appointment id and the current user's id; it returns null
            // when allowed, which callers treat as "continue".
            if (!accessCheck.AdminApptDivAccess(entity.AppointmentId.Value, currentUser.UniqueNumber.Value))
                return responseMaker.CreateForbiddenResponse<AdminApptBLL>(Request, entity.UniqueNumber.Value);

            return null;
        }

        #endregion

        #region MAPPING METHODS

        /// <inheritdoc />
        protected override AdminApptModel NewModel(AdminApptBLL entity)
        {
            return new AdminApptModel(entity);
        }

        /// <inheritdoc />
        protected override void MapToEntity(AdminApptModel model, AdminApptBLL entity)
        {
            // All field mapping is delegated to the injected mapper, which Save and
            // GetAllowableChange reach through MapAndValidate.
            mapper.MapToEntity(model, entity);
        }

        #endregion
    }
}
