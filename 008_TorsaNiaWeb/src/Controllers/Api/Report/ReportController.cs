/*
 * Serves reports stored as ReportBLL records. One endpoint runs a report and another returns its
 * parameter list. Both load the report by its integer route id and answer 404 when the finder
 * returns null. Otherwise EndUserReportAdapter does the work.
 */
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Report;
using TorsaNia.Web.Report;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Report
{
  public class ReportController : ApiController
  {
    private readonly EndUserReportAdapter endUserReportAdapter;
    private readonly IEntityFinder finder;
    private readonly IHTTPResponseMaker responseMaker;

    public ReportController(
      EndUserReportAdapter endUserReportAdapter,
      IEntityFinder finder,
      IHTTPResponseMaker responseMaker)
    {
      this.endUserReportAdapter = endUserReportAdapter;
      this.finder = finder;
      this.responseMaker = responseMaker;
    }

    [HttpGet]
    [Route("api/Report/{id:int}")]
    public HttpResponseMessage Get(int id)
    {
      var report = finder.SafeLoad<ReportBLL>(id);
      if (report != null)
      {
        // The adapter builds the whole response, so its status and content come from Process
        // rather than from this controller.
        return endUserReportAdapter.Process(Request, report);
      }

      return responseMaker.CreateNotFoundResponse<ReportBLL>(Request, id);
    }
    
    [HttpGet]
    [Route("api/Report/{id:int}/Parameters")]
    public HttpResponseMessage GetParameters(int id)
    {
      var report = finder.SafeLoad<ReportBLL>(id);
      if (report != null)
      {
        // Here the controller wraps the adapter's parameters in an OK response itself, unlike Get,
        // which passes the adapter's response through.
        return responseMaker.CreateOkResponse(Request, endUserReportAdapter.GetParameters(report));
      }

      return responseMaker.CreateNotFoundResponse<ReportBLL>(Request, id);
    }
  }
}
