/*
 * Serves an allergy lookup. The query-string arguments are bound to a search object and checked
 * with Validate, and a failing object is echoed back in a bad-request response. Otherwise the
 * service's matches for the description and type are wrapped as view models and returned sorted by
 * description.
 */
using TorsaNia.Web.Util;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.FinderSearch;
using TorsaNia.Web.Models.Allergy;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Allergy
{
    [PrefAccess(SelveMex.Common.BLL.Prefs.PrefName.PMUS_Allergy_Menu)]
    public class AllergyFinderViewController : ApiController
    {
        private readonly AllergyFinderViewSvc allergyFinderViewSvc;
        private readonly IHTTPResponseMaker responseMaker;

        public AllergyFinderViewController(AllergyFinderViewSvc allergyFinderViewSvc,
            IHTTPResponseMaker responseMaker)
        {
            this.allergyFinderViewSvc = allergyFinderViewSvc;
            this.responseMaker = responseMaker;
        }

        public HttpResponseMessage Get([FromUri] AllergyFinderViewSearchArgs allergySearch)
        {
            if (!allergySearch.Validate())
                return responseMaker.CreateBadRequestResponse(Request, allergySearch);

            // Sorting happens after projection, so it orders on the view model's Description
            // rather than on the service's entity.
            var models = allergyFinderViewSvc.Search(allergySearch.Description, allergySearch.Type)
                .Select(a => new AllergyFinderViewModel(a))
                .OrderBy(a => a.Description)
                .ToList();

            return responseMaker.CreateOkResponse(Request, models);
        }
    }
}
