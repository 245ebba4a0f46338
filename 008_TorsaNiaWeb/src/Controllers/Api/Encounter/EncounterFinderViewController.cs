/*
 * Lists a patient's encounters for the finder view. The query arguments are validated, and only
 * the patient id is copied into a fresh search-args object. The search results are then filtered
 * through the restricted-access cache, sorted newest first and projected to
 * EncounterFinderViewModel.
 */
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.DI;
using TorsaNia.Web.Models.Encounter;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Encounter;
public class EncounterFinderViewController : ApiController
{
    #region Instances
    private readonly EncounterFinderViewSvc efvs;
    private readonly IRestrictedAccessCache restrictedAccessCache;
    private readonly IHTTPResponseMaker responseMaker;

    #endregion
    public EncounterFinderViewController(EncounterFinderViewSvc efvs, IRestrictedAccessCache restrictedAccessCache,
        IHTTPResponseMaker responseMaker)
    {
        this.efvs = efvs;
        this.restrictedAccessCache = restrictedAccessCache;
        this.responseMaker = responseMaker;
    }

    #region Methods

    [HttpGet]
    [PrefAccess(PrefName.EncounterRead)]
    public HttpResponseMessage Get([FromUri] EncounterFinderViewSearchArgs args)
    {
        if (!args.Validate())
        {
            // null stands in for ModelState because only the args' own Validate is consulted.
            return responseMaker.CreateBadRequestResponse(Request, args, null);
        }

        // Fully qualified to pick the BLL search args type.
        var s = new SelveMex.Common.BLL.Encounter.EncounterSearchArgs();
        s.PatientId = args.PatientId;
       // Sorts by EncounterDate descending, with ties broken by EncounterId descending; for
       // example, two encounters on one date with ids 4 and 9 list 9 first. Select is deferred, so
       // the projection runs when the sequence is enumerated.
       var results = efvs.Search(s).ApplyRestrictedCheck(restrictedAccessCache).OrderByDescending(e => e.EncounterDate).ThenByDescending((e)=>e.EncounterId).Select(e => new EncounterFinderViewModel(e));
        return responseMaker.CreateOkResponse(Request, results);
    }
    #endregion
}
