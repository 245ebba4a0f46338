/*
 * Searches a patient's procedures for the procedure entry screen after validating the query and
 * checking access. The checks run in order: argument validation, patient access for the current
 * user, then, only when an encounter id is given, encounter access and a check that the encounter
 * belongs to the requested patient. The service search runs on args converted from the model, and
 * each result becomes a view model.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{

    public class PatientProcedureViewController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly PatientProcedureViewSvc procedureViewSvc;
        private readonly IAccessCheck accessCheck;
        /// <summary>
        /// Injected through the CurrentUser attribute; its id goes into every access check.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly IEntityFinder finder;

        public PatientProcedureViewController(
            IHTTPResponseMaker responseMaker,
            PatientProcedureViewSvc procedureViewSvc,
            IAccessCheck accessCheck,
            [CurrentUser] DravivelUserBLL currentUser,
            IEntityFinder finder
        )
        {
            this.responseMaker = responseMaker;
            this.procedureViewSvc = procedureViewSvc;
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
            this.finder = finder;
        }

        [HttpGet]
        [Route("api/PatientProcedureView")]
        [PrefAccess(PrefName.PATIENT_PROCEDURES_PROCEDURE_ENTRY)]
        public HttpResponseMessage Search([FromUri]PatientProcedureSearchArgsModel searchArgs)
        {
            // Invalid args are rejected before any access lookup happens.
            if(!searchArgs.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, searchArgs);
            }

            if (!accessCheck.RestrictedCheck((int)searchArgs.PatientId, (int)currentUser.DravivelUserId))
            {
                return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this patient.");
            }

            // Without an encounter id the search covers the patient alone and no encounter checks
            // run.
            if (searchArgs.EncounterId != null)
            {
                if(!accessCheck.Encounter((int)searchArgs.EncounterId, (int)currentUser.DravivelUserId))
                {
                    return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this encounter.");
                }

                // Stops a caller from pairing an encounter they can access with another patient's
                // id; a mismatch is a bad request rather than forbidden.
                if(finder.SafeLoad<EncounterBLL>((int)searchArgs.EncounterId).PatientId != searchArgs.PatientId)
                {
                    return responseMaker.CreateBadRequestResponse(Request, "The selected Encoutner is not assigned to the selected Patient.");
                }
            }

            // ToList runs the search once, before the results are mapped.
            var procedures =
                procedureViewSvc.Search(searchArgs.ToArgs())
                                .ToList();

            return responseMaker.CreateOkResponse(Request, procedures.Select(x => new PatientProcedureViewModel(x)));
        }
    }
}
