/*
 * Serves one GET action for drug search. It converts the bound arguments with GetArgs, runs the
 * static DrugSearch.Search, wraps each hit in the web DrugSearchResult and returns the results
 * sorted by Description.
 */
using SelveMex.Common.BLL.FDB;
using TorsaNia.Web.Models.Medication;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Medication;

public class DrugSearchController : ApiController
{
    private readonly IHTTPResponseMaker responseMaker;

    public DrugSearchController(IHTTPResponseMaker responseMaker)
    {
        this.responseMaker = responseMaker;
    }

    [CoverageExcludeAttribute]
    [HttpGet]
    public HttpResponseMessage Get([FromUri]TorsaNia.Web.Models.Medication.DrugSearchArgs drugSearch)
    {
        // Search runs right away, but Select and OrderBy are deferred. The projection and sort
        // happen when the response body is enumerated.
        var results = DrugSearch.Search(drugSearch.GetArgs())
            .Select(r => new TorsaNia.Web.Models.Medication.DrugSearchResult(r))
            .OrderBy(r => r.Description);

        return responseMaker.CreateOkResponse(Request, results);
    }
}
