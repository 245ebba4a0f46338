/*
 * Serves a GET search over accommodation app-view records, gated by the SCH_AccommodationPanel
 * preference. Query-string arguments are bound into a search model, validated and converted to
 * service arguments. The search runs inside a transaction from the injected factory, and each
 * result is wrapped in AccommodationAppViewModel for the OK response.
 */
#region Using Directives

using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.Accommodation;
using TorsaNia.Web.Models.Accommodation;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

#endregion

namespace TorsaNia.Web.Controllers.Api.Accommodation
{
    public class AccommodationAppViewController : ApiController
    {
        private readonly AccommodationAppViewSvc accAppViewSvc;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ITransFactory transFactory;

        public AccommodationAppViewController(AccommodationAppViewSvc accAppViewSvc,
                                          IHTTPResponseMaker responseMaker,
                                          ITransFactory transFactory)
        {
            this.accAppViewSvc = accAppViewSvc;
            this.responseMaker = responseMaker;
            this.transFactory = transFactory;
        }

        [PrefAccess(PrefName.SCH_AccommodationPanel)]
        [HttpGet]
        public HttpResponseMessage Search([FromUri] AccommodationAppViewSearchArgsModel searchArgs)
        {
            // Invalid arguments return a bad request carrying the search model itself, and no
            // transaction is opened.
            if(!searchArgs.Validate())
                return this.responseMaker.CreateBadRequestResponse(this.Request, searchArgs);

            using(var trans = this.transFactory.CreateTrans())
            {
                // ToList forces the search to run before the using block disposes the transaction.
                // The Select below only projects this in-memory list.
                var list = accAppViewSvc.Search(trans, searchArgs.ToArgs()).ToList();
                return this.responseMaker.CreateOkResponse(this.Request, list.Select(v => new AccommodationAppViewModel(v)));
            }
        }
    }
}
