/*
 * Searches the user view for the user finder. It validates the query-string arguments and passes
 * all six criteria to DravivelUserViewSvc. Each returned row is then wrapped in a
 * DravivelUserViewModel.
 */
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using TorsaNia.Web.Models.User;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.User {
    public class DravivelUserViewController : ApiController {
        private readonly DravivelUserViewSvc userViewSvc;
        private readonly IHTTPResponseMaker responseMaker;

        public DravivelUserViewController(
            DravivelUserViewSvc userViewSvc,
            IHTTPResponseMaker responseMaker
        ) {
            this.userViewSvc = userViewSvc;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        public HttpResponseMessage Search([FromUri] DravivelUserViewSearchArgs searchArgs) {
            // Invalid arguments return a bad request with the arguments echoed back, and no search
            // runs.
            if (!searchArgs.Validate()) {
                return responseMaker.CreateBadRequestResponse(this.Request, searchArgs);
            }

            // ToList runs the search once, before the rows are projected into models.
            var result = userViewSvc.Search(
                searchArgs.DravivelUserId,
                searchArgs.UserName,
                searchArgs.FirstName,
                searchArgs.LastName,
                searchArgs.DivisionId,
                searchArgs.Active
            ).ToList();

            return responseMaker.CreateOkResponse(this.Request, result.Select(v => new DravivelUserViewModel(v)));
        }
    }
}
