/*
 * Serves HTTP endpoints for procedures on encounters: reading one procedure, building an unsaved
 * procedure from a procedure code, and adding, updating, deleting and filling procedures. Each
 * write validates the bound model and passes a converted argument with the current user to the
 * procedure service. The encounter response helper builds the replies for add, update and delete.
 * Fill maps errors through the response error adapter and otherwise answers OK with no body. Codes
 * marked for local inventory get extra handling: building a procedure refuses a second one with
 * the same code, and adding one passes the inventory flag into a second validation step.
 */
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Common.BLL.Encounter.Procedure;
using TorsaNia.Web.Models.Encounter.Procedure;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Encounter.Procedure
{
    /// <summary>
    /// This controller provides the endpoints for procedures.
    /// </summary>
    public class ProcedureController : ApiController
    {
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IProcedureService procedureService;
        private readonly ProcedureFactory procedureFactory;
        private readonly IEntityFinder finder;
        private readonly EncounterResponseHelper encounterResponseHelper;
        /// <summary>
        /// Used only by Fill, whose service response is checked for HasError directly instead of
        /// going through the encounter response helper.
        /// </summary>
        private readonly ResponseErrorAdapter responseErrorAdapter;
        private readonly IAccessCheck accessCheck;

        public ProcedureController([CurrentUser] DravivelUserBLL currentUser, IProcedureService procedureService, ProcedureFactory procedureFactory, IEntityFinder finder, IHTTPResponseMaker responseMaker, EncounterResponseHelper encounterResponseHelper, ResponseErrorAdapter responseErrorAdapter, IAccessCheck accessCheck)
        {
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.procedureService = procedureService;
            this.procedureFactory = procedureFactory;
            this.finder = finder;
            this.encounterResponseHelper = encounterResponseHelper;
            this.responseErrorAdapter = responseErrorAdapter;
            this.accessCheck = accessCheck;
        }

        /// <summary>
        /// Returns the specified procedure.
        /// </summary>
        /// <param name="procedureId">The id of the procedure to retrieve.</param>
        /// <returns>The procedure.</returns>
        [HttpGet]
        [PrefAccess( PrefName.WebApiAccessProcedureGet )]
        [Route("api/procedure/{procedureId:int}")]
        public HttpResponseMessage Get(int procedureId)
        {
            //Check if the procedure exisits
            var procedureBll = finder.SafeLoad<ProcedureBLL>(procedureId);
            // Only existence is checked here; a loaded procedure is returned as a ProcedureModel
            // without calling the access check.
            if (procedureBll == null)
            {
                return responseMaker.CreateNotFoundResponse<ProcedureBLL>(Request,procedureId);
            }

            return responseMaker.CreateOkResponse(Request, new ProcedureModel(procedureBll));
        }

        /// <summary>
        /// Creates a new procedure for the specified code id.
        /// </summary>
        /// <param name="clinicalCodeId">The id of the code to create the new procedure from.</param>
        /// <param name="encounterId">The id of the encounter the procedure will be added to.</param>
        /// <returns>A new procedure.</returns>
        [HttpGet]
        [PrefAccess(PrefName.WebApiAccessProcedureNewFromCode)]
        [Route("api/procedure/newFromCode/{clinicalCodeId:int}/{encounterId:int}")]
        public HttpResponseMessage NewFromCode(int clinicalCodeId, int encounterId)
        {
            var code = finder.SafeLoad<ProcedureCodeBLL>(clinicalCodeId);
            if (code == null)
            {
                return responseMaker.CreateNotFoundResponse<ProcedureCodeBLL>(Request, clinicalCodeId);
            }

            // The code is resolved before encounter access is checked, so an unknown code gives
            // 404 whatever the encounter access; a refused encounter gives 403.
            if (!accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value, true, true))
            {
                return responseMaker.CreateForbiddenResponse<EncounterBLL>(Request, encounterId);
            }

            // The encounter is loaded after the access check, and its AllProcedures are then
            // searched for the requested code id.
            var encounter = finder.SafeLoad<EncounterBLL>(encounterId);

            //If the code uses inventory and we are trying to increase the quantity, we should return a badrequest
            //and make the user delete and re-add the code
            if (code.IncludeInLocalInventory == true && encounter.AllProcedures.Any(p => p.ClinicalCodeId ==  clinicalCodeId))
            {
                // IncludeInLocalInventory is a nullable flag compared with == true, so null counts
                // as no inventory. Example: if code 42 uses inventory and the encounter already
                // holds a procedure with ClinicalCodeId 42, this 400 is returned; for a code
                // without inventory, a second procedure with code 42 is built.
                return responseMaker.CreateBadRequestResponse(Request, "In order to change the quantity of a procedure that uses local inventory, you must delete and re-add the code.");
            }

            // The factory output is only returned as a model; this method does not call the
            // procedure service.
            var newProcedure = procedureFactory.Create(code, currentUser, encounter);

            return responseMaker.CreateOkResponse(Request, new ProcedureModel(newProcedure));
        }

        /// <summary>
        /// Adds a procedure to the given encounter based on the clinical code and info in the model.
        /// </summary>
        [HttpPost]
        [PrefAccess(PrefName.WebApiAccessProcedureNewFromCode)]
        public HttpResponseMessage Post(AddProcedureModel model)
        {
            // Binding and Validate are checked before the code lookup, so ClinicalCodeId.Value is
            // read only after Validate has passed.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }
            // The code is loaded here because its inventory flag drives the second validation, and
            // the same object is passed to both ToAddProcedureArg and the service.
            var procedureCode = finder.SafeLoad<ProcedureCodeBLL>(model.ClinicalCodeId.Value);
            if (procedureCode == null)
            {
                return responseMaker.CreateNotFoundResponse<ProcedureCodeBLL>(Request, model.ClinicalCodeId.Value);
            }

            // SecondaryValidate gets true only when the code's nullable inventory flag is true; a
            // false result is answered with the same 400 shape as the first validation, carrying
            // the current ModelState.
            if (!model.SecondaryValidate(procedureCode.IncludeInLocalInventory == true))
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var addProcArg = model.ToAddProcedureArg(procedureCode);
            
            var response = procedureService.AddProcedure(addProcArg, currentUser, procedureCode);

            return encounterResponseHelper.GetResponse(response, Request);
        }

        /// <summary>
        /// Update an existing procedure
        /// </summary>
        [HttpPut]
        [PrefAccess(PrefName.WebApiAccessProcedureUpdate)]
        public HttpResponseMessage Put(UpdateProcedureModel model)
        {
            // Update skips the code lookup and the inventory step that Post applies.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }
            var response = procedureService.UpdateProcedure(model.ToUpdateProcedureArg(), currentUser);
            
            return encounterResponseHelper.GetResponse(response, Request); ;
        }

        /// <summary>
        /// Delete an existing procedure
        /// </summary>
        [HttpDelete]
        [PrefAccess(PrefName.WebApiAccessProcedureDelete)]
        public HttpResponseMessage Delete([FromUri] DeleteProcedureModel model)
        {
            // Delete binds from the query string and otherwise follows the same steps as Put.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var response = procedureService.DeleteProcedure(model.ToDeleteProcedureArg(), currentUser);

            return encounterResponseHelper.GetResponse(response, Request); ;
        }

        /// <summary>
        /// Applies a fill to the given procedure.
        /// </summary>
        [HttpPost]
        [PrefAccess(PrefName.WebApiAccessProcedureUpdate)]
        [Route("api/Procedure/Fill")]
        public HttpResponseMessage Fill(FillProcedureModel model)
        {
            // The procedure is loaded before ModelState and Validate are checked, so a missing
            // procedure gives 404 ahead of any 400 for the rest of the model.
            var procedure = finder.SafeLoad<ProcedureBLL>(model.ProcedureId.Value);
            if (procedure == null)
            {
                return responseMaker.CreateNotFoundResponse<ProcedureBLL>(Request, model.ProcedureId.Value);
            }
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            var response = procedureService.Fill(model.ToArg(), currentUser);
            // Fill errors go through the response error adapter; on success the reply is OK with a
            // null body, not the encounter response helper's result.
            if (response.HasError)
            {
                return responseErrorAdapter.ToResponseMessage(Request, response.Error);
            }
            return responseMaker.CreateOkResponse(Request, null);
        }
    }
}
