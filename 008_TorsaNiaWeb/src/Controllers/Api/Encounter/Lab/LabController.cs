/*
 * Serves HTTP endpoints for labs attached to encounters: reading one lab, building an unsaved lab
 * from a lab code for an encounter, and adding, updating or deleting labs. Reads go through the
 * entity finder and return a LabModel, and a null load is answered as not found. Writes validate
 * the bound model, convert it to a service argument and pass it with the current user to the lab
 * service; the encounter response helper then turns the service response into the HTTP reply.
 * Access to records and encounters is checked against the current user's id through the access
 * check service.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Lab;
using TorsaNia.Web.Models.Encounter.Lab;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Web.Util;
using TorsaNia.Web.Models.Encounter;
using TorsaNia.Web.Models.Lab;
using TorsaNia.Common.BLL.Util.Html;

namespace TorsaNia.Web.Controllers.Api.Encounter.Lab
{
    public class LabController : ApiController
    {
        /// <summary>
        /// The injected current user; its DravivelUserId is read with .Value for every access
        /// check, so the user is expected to carry an id.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ILabService labService;
        private readonly LabFactory labFactory;
        private readonly IEntityFinder finder;
        private readonly EncounterResponseHelper encounterResponseHelper;
        private readonly IAccessCheck accessCheck;

        public LabController([CurrentUser] DravivelUserBLL currentUser, ILabService LabService, LabFactory LabFactory, IEntityFinder finder, IHTTPResponseMaker responseMaker, EncounterResponseHelper encounterResponseHelper, IAccessCheck accessCheck)
        {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.labService = LabService;
            this.labFactory = LabFactory;
            this.finder = finder;
            this.encounterResponseHelper = encounterResponseHelper;
            this.accessCheck = accessCheck;
        }

        /// <summary>
        /// Returns the specified lab.
        /// </summary>
        /// <param name="labId">The id of the lab to retrieve.</param>
        /// <returns>The lab.</returns>
        [HttpGet]
        [PrefAccess(PrefName.WebApiAccessLabGet)]
        [Route("api/lab/{labId:int}")]
        public HttpResponseMessage Get(int labId)
        {
            //Check if the lab exisits
            var labBLL = finder.SafeLoad<LabBLL>(labId);
            // A null load is answered with 404 before any access check runs, so a missing id and a
            // forbidden id give different status codes.
            if (labBLL == null)
            {
                return responseMaker.CreateNotFoundResponse<LabBLL>(Request, labId);
            }

            // Security Permission Checks
            var responseMessage = CheckEntityAccess(labBLL);
            // CheckEntityAccess returns null to allow the read, or a finished forbidden response
            // that is sent back unchanged.
            if (responseMessage != null)
            {
                return responseMessage;
            }

            return responseMaker.CreateOkResponse(Request, new LabModel(labBLL));
        }

        /// <summary>
        /// Creates a new lab for the specified code id.
        /// </summary>
        /// <param name="clinicalCodeId">The id of the code to create the new lab from.</param>
        /// <param name="encounterId">The id of the encounter the lab will be added to.</param>
        /// <returns>A new lab.</returns>
        [HttpGet]
        [PrefAccess(PrefName.WebApiAccessLabNewFromCode)]
        [Route("api/lab/newFromCode/{clinicalCodeId:int}/{encounterId:int}")]
        public HttpResponseMessage NewFromCode(int clinicalCodeId, int encounterId)
        {
            // The lab code is looked up first, so an unknown code gives 404 even when the caller
            // has no access to the encounter.
            var code = finder.SafeLoad<LabCodeBLL>(clinicalCodeId);
            if (code == null)
            {
                return responseMaker.CreateNotFoundResponse<LabCodeBLL>(Request, clinicalCodeId);
            }

            // Access to the target encounter is checked for the current user before the encounter
            // is loaded; a refusal gives 403 naming the encounter id.
            if (!accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value, true, true))
            {
                return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, encounterId);
            }

            var encounter = finder.SafeLoad<EncounterBLL>(encounterId);
            // The factory builds the lab from the code, the user and the encounter; this endpoint
            // only returns it as a LabModel and does not pass it to the lab service.
            var newLab = labFactory.Create( code, currentUser, encounter);

            return responseMaker.CreateOkResponse(Request, new LabModel(newLab));
        }

        /// <summary>
        /// Adds a lab to the given encounter based on the clinical code and info in the model.
        /// </summary>
        [HttpPost]
        [PrefAccess(PrefName.WebApiAccessLabNewFromCode)]
        public HttpResponseMessage Post(AddUpdateLabModel model)
        {
            // IsNew is forced to true before Validate and ToAddUpdateLabArg run, so both see the
            // model as new whatever the client sent; Put uses the same model type but leaves IsNew
            // as bound.
            model.IsNew = true;
            // ModelState is checked first and the || short-circuits, so Validate runs only when
            // binding succeeded; either failure returns 400 with the model and its ModelState.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var response = labService.AddLab(model.ToAddUpdateLabArg(), currentUser);
            
            return encounterResponseHelper.GetResponse(response, Request); ;
        }

        /// <summary>
        /// Updates an existing Lab
        /// </summary>
        [HttpPut]
        [PrefAccess(PrefName.WebApiAccessLabUpdate)]
        public HttpResponseMessage Put(AddUpdateLabModel model)
        {
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var response = labService.UpdateLab(model.ToAddUpdateLabArg(), currentUser);

            return encounterResponseHelper.GetResponse(response, Request); ;
        }

        /// <summary>
        /// Delete an existing lab
        /// </summary>
        [HttpDelete]
        [PrefAccess(PrefName.WebApiAccessLabDelete)]
        public HttpResponseMessage Delete([FromUri] DeleteLabModel model)
        {
            // Delete binds its model from the query string, then follows the same validate,
            // convert and call-service steps as Post and Put.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var response = labService.DeleteLab(model.ToDeleteLabArg(), currentUser);

            return encounterResponseHelper.GetResponse(response, Request); ;
        }
        /// <summary>
        /// Returns null when the current user may see the lab and a 403 response otherwise; Get
        /// relies on null meaning allowed.
        /// </summary>
        protected HttpResponseMessage CheckEntityAccess(LabBLL entity)
        {
            // We're creating a new entity. Allow this response.
            if (entity.IsNew)
            {
                return null;
            }

            // A persisted lab is expected to have a LabId, since .Value is read here; the access
            // check is asked with allowSelf and allowProvider both true.
            if (accessCheck.Lab(entity.LabId.Value, currentUser.DravivelUserId.Value, allowSelf: true, allowProvider: true))
            {
                return null;
            }

            return responseMaker.CreateForbiddenResponse<LabBLL>(Request, entity.LabId.Value);
        }

    }
}
