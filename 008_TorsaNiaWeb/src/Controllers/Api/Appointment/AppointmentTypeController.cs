/*
 * Serves HTTP endpoints for appointment types: it loads one type by id, lists types filtered by
 * division access and active state, finds a type for a division and reason, returns a provider's
 * configured appointment length, and lists or edits the links between appointment types and
 * divisions. Each action looks data up through the injected finders, wraps the entities in model
 * objects, and passes them to the response maker, which builds the HTTP reply. Creating and
 * updating a type-division link both go through HandleSaveOrUpdate, which validates the model,
 * checks it against the target entity, copies it onto the entity and saves through the save
 * helper.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Appointment;
using SelveMex.Common.BLL.Organization;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Appointment;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Appointment
{
    [Route("api/AppointmentType")]
    public class AppointmentTypeController : ApiController
    {
        /// <summary>
        /// All collaborators are set once by the constructor and only read by the actions.
        /// </summary>
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder finder;
        private readonly UserApptTypeFinder userApptTypeFinder;
        private readonly AppointmentTypeFinder appointmentTypeFinder;
        private readonly IEntityFactory entityFactory;
        private readonly WebApiSaveHelper saveHelper;

        public AppointmentTypeController(
            IHTTPResponseMaker responseMaker,
            AppointmentTypeFinder appointmentTypeFinder,
            IEntityFinder finder,
            UserApptTypeFinder userApptTypeFinder,
            IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper)
        {
            this.responseMaker = responseMaker;
            this.appointmentTypeFinder = appointmentTypeFinder;
            this.finder = finder;
            this.userApptTypeFinder = userApptTypeFinder;
            this.entityFactory = entityFactory;
            this.saveHelper = saveHelper;
        }

        [HttpGet]
        [Route("api/AppointmentType/{id:int}")]
        public HttpResponseMessage Get(int id)
        {
            // A null result from SafeLoad becomes a 404 that names the entity type and the
            // requested id.
            var appointmentType = finder.SafeLoad<AppointmentTypeBLL>(id);
            if (appointmentType == null)
            {
                return responseMaker.CreateNotFoundResponse<AppointmentTypeBLL>(Request, id);
            }

            return responseMaker.CreateOkResponse(Request, new AppointmentTypeModel(appointmentType));
        }

        [HttpGet]
        public HttpResponseMessage GetAppointmentTypesByDivAccess([FromUri] AppointmentTypeSearchArgs args)
        {
            // Invalid search arguments return 400 before any data is read.
            if (!args.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, args);
            }

            List<AppointmentTypeModel> list;
            // The list is narrowed to the types granted by that user's division access only when
            // both the user and the division are given. If either one is missing, every
            // appointment type is loaded.
            if (args.DravivelUserId != null && args.DivisionId != null)
            {
                // Only the first matching access record is used. When there is no match the
                // response is 404, not an empty list.
                var divAccess = finder.Search<DivisionAccessBLL>(
                    "",
                    new Predicate("DRAVIVEL_USER_ID", Operator.Equals, args.DravivelUserId.Value),
                    new Predicate("DIVISION_ID", Operator.Equals, args.DivisionId.Value))
                    .FirstOrDefault();

                if (divAccess == null)
                {
                    return responseMaker.CreateNotFoundResponse(
                    	Request,
						string.Format("Could not find Division Access for DravivelUser: {0} and Division: {1}.", args.DravivelUserId, args.DivisionId));
                }
                list = appointmentTypeFinder.GetAppointmentTypesByDivAccess(divAccess.DivisionAccessId.Value)
                    .Select(x => new AppointmentTypeModel(x))
                    .ToList();
            }
            else
            {
                list = finder.LoadAll<AppointmentTypeBLL>()
                    .Select(x => new AppointmentTypeModel(x))
                    .ToList();
            }

            // For new appointments only active types are kept. When editing, inactive types are
            // hidden except the one currently chosen, so inactive type 7 still appears when
            // CurrentAppointmentTypeId is 7. With neither flag set, inactive types stay in the
            // list.
            if(args.IsNew == true)
            {
                list = list.Where(p => (p.Active ?? false)).ToList();
            }
            else if(args.CurrentAppointmentTypeId != null)
            {
                list = list.Where(p => (p.Active ?? false) || p.AppointmentTypeId == args.CurrentAppointmentTypeId).ToList();
            }

            // Sorting by name happens after filtering, whichever branch produced the list.
            list = list.OrderBy(p => p.Name).ToList();

            return responseMaker.CreateOkResponse(Request, list);
        }

        [HttpGet]
        [Route("api/AppointmentType/{divisionId:int}/{reasonId:int}")]
        public HttpResponseMessage GetAppointmentTypeByDivAccess([FromUri]int divisionId, [FromUri]int reasonId)
        {
            var appointmentTypees = appointmentTypeFinder.GetApptTypesByDivisionAndReason(divisionId, reasonId);
            // A missing match yields 204 No Content rather than 404.
            if (appointmentTypees == null)
            {
                return responseMaker.CreateNoContentResponse(Request);
            }

            return responseMaker.CreateOkResponse(Request, new AppointmentTypeModel(appointmentTypees));
        }

        [HttpGet]
        [Route("api/AppointmentType/{primaryProviderId:int}/{divisionId:int}/{appointmentTypeId:int}/apptlength")]
        public HttpResponseMessage GetUserApptLengthByUserAccountIdDivIdApptTypeId([FromUri]int primaryProviderId, [FromUri]int divisionId, [FromUri]int appointmentTypeId)
        {
            var userApptType = userApptTypeFinder.GetByUserAccountIdDivIdApptTypeId(primaryProviderId, divisionId, appointmentTypeId);
            // When the provider, division and type have no per-user setting, the response is 0
            // instead of an error.
            return responseMaker.CreateOkResponse(Request, userApptType?.Length ?? 0);
        }

        [HttpGet]
        [Route("api/AppointmentType/ApptTypeDivisions/{apptTypeId:int?}")]
        public HttpResponseMessage GetAppointmentTypeDivisions([FromUri] int? apptTypeId = null)
        {
            // Grabbing all divisions, then only getting division that have an appointment type and adding divisions that dont have them.
            var divisions = finder.LoadAll<DivisionBLL>();
            // The predicate lists every division id, and links are then kept only when their
            // appointment type equals apptTypeId. If apptTypeId is omitted, the comparison is
            // against null, so only links without a type match.
            var divAppTypeLinks = finder.Search<ApptTypeDivisionBLL>(
                string.Empty,
                new Predicate("DIVISION_ID", divisions.Select(x => (object)x.DivisionId).ToArray()))
                .Where(atd => atd.AppointmentTypeId == apptTypeId) // Exactly matching appointment type
                .ToList();

            // Each active division with no link gets an unsaved placeholder link that has no
            // ApptTypeDivisionId, so the caller sees one row per active division. Inactive
            // divisions appear only if they already have a link.
            foreach(var div in divisions.Where(x => (x.Active ?? false)))
            {
                ApptTypeDivisionBLL currentLink = divAppTypeLinks.Find(d => d.DivisionId == div.DivisionId.Value);
                if(currentLink == null)
                {
                    // Add in the division-appointmenttype combination if it does not exist since it should be shown "left" of the link table.
                    divAppTypeLinks.Add(new ApptTypeDivisionBLL
                    {
                        DivisionId = div.DivisionId,
                        AppointmentTypeId = apptTypeId
                    });
                }
            }

            var returnVal = new List<ApptTypeDivisionModel>();
            foreach(var atd in divAppTypeLinks)
            {
                // Links were searched using these same division ids, and placeholders come from
                // this list, so each link has a division to take its name from.
                DivisionBLL div = divisions.Find(x => x.DivisionId == atd.DivisionId);
                returnVal.Add(new ApptTypeDivisionModel(atd, div.Name));
            }
            return responseMaker.CreateOkResponse(Request, returnVal);
        }

        [HttpPost]
        [Route("api/AppointmentType/ApptTypeDivision")]
        [PrefAccess(PrefName.RorApptRecurring_Enabled)]
        public HttpResponseMessage SaveAppointmentTypeDivision(ApptTypeDivisionModel model)
        {
            // Saving starts from a fresh entity created by the factory.
            return HandleSaveOrUpdate(model, entityFactory.Create<ApptTypeDivisionBLL>());
        }

        [HttpPut]
        [Route("api/AppointmentType/ApptTypeDivision")]
        [PrefAccess(PrefName.RorApptRecurring_Enabled)]
        public HttpResponseMessage UpdateAppointmentTypeDivision(ApptTypeDivisionModel model)
        {
            // Update requires ApptTypeDivisionId to be set, because .Value throws on a null id.
            var bll = finder.SafeLoad<ApptTypeDivisionBLL>(model.ApptTypeDivisionId.Value);
            if (bll != null)
            {
                return HandleSaveOrUpdate(model, bll);
            }
            return responseMaker.CreateNotFoundResponse<ApptTypeDivisionBLL>(Request, model.ApptTypeDivisionId.Value);
        }

        /// <summary>
        /// NonAction keeps this public method from being routed as an endpoint. The steps run in
        /// order: model validation, then the entity match check, then mapping, then validation of
        /// the merged entity.
        /// </summary>
        [NonAction]
        public HttpResponseMessage HandleSaveOrUpdate(ApptTypeDivisionModel model, ApptTypeDivisionBLL bll)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // A model that does not match the target entity raises an exception instead of
            // returning 400.
            if (!model.ValidateAgainstEntity(bll))
            {
                throw new SelveMex.Common.Shared.Exceptions.SuspiciousArgumentsException("Suspicious Model Arguments");
            }

            model.MapToEntity(bll);
            if (!bll.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model);
            }

            // The save helper builds the response. The lambda creates the returned model from the
            // saved entity and reuses the division name from the request.
            return saveHelper.Save(bll, Request, () => new ApptTypeDivisionModel(bll, model.DivisionName));
        }

        [HttpDelete]
        [Route("api/AppointmentType/ApptTypeDivision/{apptTypeDivId:int}")]
        [PrefAccess(PrefName.RorApptRecurring_Delete)]
        public HttpResponseMessage DeleteAppointmentTypeDivision(int apptTypeDivId)
        {
            // The loaded entity, which may be null, goes straight to the delete helper, which
            // builds the response. Deleting is gated by the RorApptRecurring_Delete preference,
            // separate from the Enabled preference used for save and update.
            var bll = finder.SafeLoad<ApptTypeDivisionBLL>(apptTypeDivId);
            return saveHelper.Delete(bll, Request);
        }
    }
}
