/*
 * Serves patient emergency contacts through ApiEntityControllerBase, passing the finder, entity
 * factory, save helper and response maker up to it. The finder and responseMaker used here come
 * from that base. This class adds a per-patient list route and overrides two base hooks: an access
 * check keyed on the contact's patient, and model creation. The list route and CheckEntityAccess
 * use the same restricted-access test on a patient id. The list route also reuses NewModel for its
 * output.
 */
using SelveMex.Common.BLL;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using EvmeTra.WebAPI.Common.Data;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.Patient;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(PatientEmergencyContactBLL))]
    public class PatientEmergencyContactController : ApiEntityControllerBase<PatientEmergencyContactBLL, PatientEmergencyContactModel>
    {
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly ITransFactory transFactory;

        public PatientEmergencyContactController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper,
            IRestrictedAccessCache restrictedAccessCache, IHTTPResponseMaker responseMaker, ITransFactory transFactory) 
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
            this.transFactory = transFactory;
        }

        
        [HttpGet]
        [Route("api/PatientEmergencyContact/list/{patientId:int}")]
        [PrefAccess(PrefName.ECShow)]
        public HttpResponseMessage GeList(int patientId)
        {
            // Access is tested before the patient is loaded, so a refused caller gets the
            // restricted-access response whether or not the patient exists.
            if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }

            if (finder.SafeLoad<PatientBLL>(patientId) == null)
            {
                return responseMaker.CreateNotFoundResponse<PatientBLL>(Request, patientId);
            }

            using (var tt = transFactory.CreateTrans())
            {
                // Matches contacts whose PATIENT_ID column equals the route's patient id.
                Predicate p = new Predicate("PATIENT_ID", Operator.Equals, patientId);
                List<PatientEmergencyContactBLL> results = finder.Search<PatientEmergencyContactBLL>(tt, "", false, p);
                // The NewModel method group converts each contact exactly as the override below
                // does, so list output and single-entity output share one shape.
                return responseMaker.CreateOkResponse(Request, results.Select(NewModel));                
            }
        }
        

        /// <summary>
        /// Returns null when the current user may access the contact's patient, and the
        /// restricted-access response otherwise. The check uses the entity's PatientId and not a
        /// route value.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(PatientEmergencyContactBLL entity)
        {
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }
            return null;
        }


        /// <summary>
        /// Each contact becomes a PatientEmergencyContactModel built straight from the entity.
        /// </summary>
        protected override PatientEmergencyContactModel NewModel(PatientEmergencyContactBLL entity)
        {
            return new PatientEmergencyContactModel(entity);
        }
    }
}
