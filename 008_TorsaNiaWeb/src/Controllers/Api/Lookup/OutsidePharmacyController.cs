/*
 * Web API endpoints for outside pharmacies: a patient's favorites merged with institutional
 * favorites, and a search by name, specialty and location. In both actions, whether an interface
 * id is supplied chooses the pharmacy source, SYSTEM when one is given and MANUAL when not.
 * Results go back through the injected response maker as OutsidePharmacyModel sequences.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Interfaces;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Medication.Signing;
using TorsaNia.Web.Models.Lookup;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Lookup
{
    public class OutsidePharmacyController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly OutsidePharmacyFinderSvcV2Svc pharmFinder;
        private readonly IEntityFinder finder;

        public OutsidePharmacyController(
            IHTTPResponseMaker responseMaker,
            OutsidePharmacyFinderSvcV2Svc pharmFinder,
            IEntityFinder finder)
        {
            this.responseMaker = responseMaker;
            this.pharmFinder = pharmFinder;
            this.finder = finder;
        }

        /// <summary>
        /// Get a list of all favorites' for a patient.  Outside pharmacies include: patients' favorites and system level favorites
        /// </summary>
        [HttpGet]
        [Route("api/OutsidePharmacy/favorites/{patientId:int}/{interfaceId:int?}")]
        public HttpResponseMessage Favorites([FromUri]int patientId, int? interfaceId = null)
        {
            var isParticipating = false;
            // isParticipating stays false when no interface id is given, when the interface does
            // not load, or when IsDradaRa returns false.
            if (interfaceId.HasValue)
            {
                var intf = finder.SafeLoad<InterfaceBLL>(interfaceId.Value);
                isParticipating = intf?.IsDradaRa() ?? false;
            }

            var pharmacies = pharmFinder.GetPatientFavorites(patientId, isParticipating);
            // The source depends only on whether an id was supplied, even if the interface failed
            // to load.
            var source = interfaceId.HasValue ? OutsidePharmacySource.SYSTEM : OutsidePharmacySource.MANUAL;
            foreach (var fav in pharmFinder.GetInstitutionalFavorites())
            {
                // An institutional favorite is added only when its source matches and no patient
                // favorite has the same id. For example, with patient favorite 7 and institutional
                // favorites 7 and 9 of the matching source, the result is the patient's 7 followed
                // by 9.
                if (source == fav.Source && pharmacies.All(pf => pf.OutsidePharmacyId != fav.OutsidePharmacyId))
                {
                    // This appends to the list that GetPatientFavorites returned.
                    pharmacies.Add(fav);
                }
            }

            return responseMaker.CreateOkResponse(Request, pharmacies.Select(m => new OutsidePharmacyModel(m)));
        }

        [HttpGet]
        [Route("api/OutsidePharmacy")]
        public HttpResponseMessage Get([FromUri]OutsidePharmacyFinderSearchArgs searchArgs)
        {
            var source = searchArgs.InterfaceId.HasValue ? OutsidePharmacySource.SYSTEM : OutsidePharmacySource.MANUAL;
            // The flag passed to Validate is true for system searches; on failure the search
            // arguments themselves go into the bad-request body.
            if (!searchArgs.Validate(source == OutsidePharmacySource.SYSTEM))
            {
                return responseMaker.CreateBadRequestResponse(Request, searchArgs);
            }

            // InterfaceId is not passed to Find; it only decides which source is searched.
            var pharmacies = pharmFinder.Find(searchArgs.Name, searchArgs.Specialty, searchArgs.City, searchArgs.StateId, searchArgs.Zip, source);
            
            return responseMaker.CreateOkResponse(Request, pharmacies.Select(m => new OutsidePharmacyModel(m)));
        }
    }
}
