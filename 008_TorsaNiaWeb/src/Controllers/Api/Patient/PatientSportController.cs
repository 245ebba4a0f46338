/*
 * Serves patient sport entities through the entity base controller and adds a route that lists the
 * sports to offer for one patient. That list holds the sports from the patient's active sport
 * links, plus the sport given as currentSportId when it is not already among them, sorted by name.
 * Access for the route and for the base entity calls goes through the restricted access cache,
 * keyed by patient id.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.Shared;
using TorsaNia.Web.Models.Lookup;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Patient
{
    [PrefObjectAccess(typeof(PatientSportBLL))]
    public class PatientSportController : ApiEntityControllerBase<PatientSportBLL, PatientSportModel>
    {
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientSportController(
            IEntityFinder finder,
            IEntityFactory factory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker,
            IRestrictedAccessCache restrictedAccessCache
        )
            : base(finder, factory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
        }

        [HttpGet]
        [PrefAccess(PrefName.DOES_USER_HAVE_ACCESS_TO_PATIENT_INFO)]
        [Route("api/PatientSport/sportsForPatient/{patientId:int}/{currentSportId:int?}")]
        public HttpResponseMessage GetSportsForPatient(int patientId, int? currentSportId = null)
        {
            if (!restrictedAccessCache.CurrentUserCanAccess2(patientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }

            // Only active links count; a link with no SportId becomes -1, so the list holds plain
            // ints for the IsAnyOf search.
            var patientSportIDs = finder.Search<PatientSportBLL>("", new Predicate(PatientSportBLL.PropName.Active, Operator.IsEqualTo, true),
                                                                 new Predicate(PatientSportBLL.PropName.PatientId, Operator.IsEqualTo, patientId))
                                         .Select(s => s.SportId ?? -1).ToList();

            // With no active links and no current sport there is nothing to look up, so an empty
            // list is returned without a sport search.
            if (!patientSportIDs.Any() && currentSportId == null)
            {
                return responseMaker.CreateOkResponse(Request, new List<SportModel>());
            }

            var patientSports = finder.Search<SportBLL>("", new Predicate(SportBLL.PropName.SportId, Operator.IsAnyOf, patientSportIDs))
                                       .ToList();
            // Keeps the current sport in the list even when the patient has no active link to it.
            // Example: active links to sports 3 and 4 with currentSportId 9 return sports 3, 4 and
            // 9, while currentSportId 4 adds nothing.
            if (currentSportId != null && !patientSports.Any(x => x.SportId == currentSportId))
            {
                patientSports.Add(finder.SafeLoad<SportBLL>(currentSportId.Value));
            }

            // Sorting is done on the Name of the mapped models.
            return responseMaker.CreateOkResponse(Request, patientSports.Select(x => new SportModel(x)).OrderBy(x => x.Name));
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientSportBLL entity)
        {
            if (!restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
            {
                return responseMaker.CreateRestrictedAccessResponse(Request);
            }
            return null;
        }

        protected override PatientSportModel NewModel(PatientSportBLL entity)
        {
            var m = new PatientSportModel();
            // Copies the entity's properties onto the new model through Mapper in the ToModel
            // direction, not through a model constructor.
            Mapper.MapAll(m, entity, MapDirection.ToModel);
            return m;
        }
    }
}
