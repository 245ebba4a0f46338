/*
 * Serves guarantor records over Web API, scoped by patient. Every guarantor endpoint here first
 * runs a restricted check that ties the requested patient to the calling user, and answers
 * forbidden if that check fails. The hasAny and forPatient routes search guarantors by patient id.
 * Entity access goes through CheckEntityAccess, and entities become models through NewModel's
 * field mapping.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Guarantor;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Guarantor;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.Prefs;
namespace TorsaNia.Web.Controllers.Api.Guarantor
{
    [PrefObjectAccess(typeof(GuarantorBLL))]
    public class GuarantorController : ApiEntityControllerBase<GuarantorBLL, GuarantorModel>
    {
        /// <summary>
        /// The calling user, injected through the CurrentUser attribute; its id is the second
        /// argument to each restricted check below.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly IAccessCheck accessCheck;

        public GuarantorController(
            [CurrentUser]DravivelUserBLL currentUser,
            IAccessCheck accessCheck,
            IEntityFinder finder,
            IEntityFactory factory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker) : base(finder, factory, saveHelper, responseMaker)
        {
            this.currentUser = currentUser;
            this.accessCheck = accessCheck;
        }

        [HttpGet, PrefAccess(PrefName.BLL_GUARANTOR_MODIFY), Route("api/Guarantor/hasAny/{patientId:int}")]
        public HttpResponseMessage HasAny([FromUri] int patientId)
        {
            if (!accessCheck.RestrictedCheck(patientId, currentUser.DravivelUserId.Value))
                return responseMaker.CreateForbiddenResponse<PatientBLL>(Request, patientId);

            var result = finder.Search<GuarantorBLL>("LAST_NAME", new Predicate[] { new Predicate("PATIENT_ID", Operator.EQUAL, patientId) });

            // Only whether any match exists is returned, as true or false, so a patient without
            // guarantors still gets an OK response.
            return responseMaker.CreateOkResponse(Request, result.Any());
        }

        [HttpGet, PrefAccess(PrefName.BLL_GUARANTOR_MODIFY), Route("api/Guarantor/forPatient/{patientId:int}")]
        public HttpResponseMessage ListForPatient([FromUri] int patientId)
        {
            // The access check runs before the load, so a caller failing it gets forbidden even
            // for a patient id that does not exist.
            if (!accessCheck.RestrictedCheck(patientId, currentUser.DravivelUserId.Value))
                return responseMaker.CreateForbiddenResponse<PatientBLL>(Request, patientId);

            var patient = finder.SafeLoad<PatientBLL>(patientId);
            if (patient == null)
                return responseMaker.CreateNotFoundResponse<PatientBLL>(Request, patientId);

            var guarantors = finder.Search<GuarantorBLL>("LAST_NAME", new Predicate[] { new Predicate("PATIENT_ID", Operator.EQUAL, patientId) });
            return responseMaker.CreateOkResponse(Request, guarantors.Select(NewModel));
        }

        protected override HttpResponseMessage CheckEntityAccess(GuarantorBLL entity)
        {
            // Access is judged by the guarantor's patient rather than the guarantor itself, and
            // the base check still runs afterwards, so both must pass.
            if (!accessCheck.RestrictedCheck(entity.PatientId.Value, currentUser.DravivelUserId.Value))
                return responseMaker.CreateForbiddenResponse<PatientBLL>(Request, entity.PatientId.Value);
            return base.CheckEntityAccess(entity);
        }

        protected override GuarantorModel NewModel(GuarantorBLL entity)
        {
            var model = new GuarantorModel();
            // Fields are copied from the entity into the fresh model; ListForPatient passes this
            // method as its selector, so list items have the same shape as single models.
            Mapper.MapAll(model, entity, MapDirection.ToModel);
            return model;
        }
    }
}
