/*
 * Serves patient hospitalization entries through the shared entity controller base. It adds a
 * sorted list of active hospitalization descriptions and a per-patient access gate.
 * CheckEntityAccess and NewModel are overridden hooks that receive a loaded
 * PatientHospitalizationBLL, and access is decided only from that entity's PatientId.
 */
using System.Linq;
using System.Net.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Problem;
using SelveMex.Common.BLL.RestrictedAccess;
using TorsaNia.Web.Models.Problem;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.Shared;

namespace TorsaNia.Web.Controllers.Api.Problem
{
    [PrefObjectAccess(typeof(PatientHospitalizationBLL))]
    public class PatientHospitalizationController : ApiEntityControllerBase<PatientHospitalizationBLL, PatientHospitalizationModel>
    {
        /// <summary>
        /// Cache that decides whether the current user may see a given patient. It is the sole
        /// access input this controller adds to the base.
        /// </summary>
        private readonly IRestrictedAccessCache restrictedAccessCache;

        public PatientHospitalizationController(IEntityFinder finder, IEntityFactory factory, WebApiSaveHelper saveHelper, IHTTPResponseMaker responseMaker, IRestrictedAccessCache restrictedAccessCache)
            : base(finder, factory, saveHelper, responseMaker)
        {
            this.restrictedAccessCache = restrictedAccessCache;
        }

        [System.Web.Http.HttpGet]
        [System.Web.Http.Route("api/PatientHospitalization/descriptions")]
        public virtual HttpResponseMessage GetFolders()
        {
            // Filters to rows whose ACTIVE column equals 1, sorts them by Description, then keeps
            // only the text. Duplicate descriptions are not merged because there is no Distinct.
            var list = this.finder.Search<HospitalizationBLL>("", false, new Predicate("ACTIVE", Operator.Equal, 1))
                                .OrderBy(p => p.Description)
                                .Select(p => p.Description)
                                .ToList();
            return this.responseMaker.CreateOkResponse(this.Request, list);
        }

        protected override HttpResponseMessage CheckEntityAccess(PatientHospitalizationBLL entity)
        {
            // Returns null when the cache allows this patient, and a restricted-access response
            // otherwise.
            if (!this.restrictedAccessCache.CurrentUserCanAccess2(entity.PatientId))
            {
                return this.responseMaker.CreateRestrictedAccessResponse(base.Request, null);
            }
            return null;
        }

        protected override PatientHospitalizationModel NewModel(PatientHospitalizationBLL entity)
        {
            var model = new PatientHospitalizationModel();
            Mapper.MapAll<PatientHospitalizationBLL>(model, entity, MapDirection.ToModel);
            return model;
        }
    }
}
