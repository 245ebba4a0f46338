/*
 * Runs one of a fixed set of built-in reports chosen by name in the route. GetReport maps the
 * lower-cased name to an adapter made by the factory, or sets a not-found response and returns
 * null. Get either hands the request to that adapter's Process or returns the prepared response.
 */
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Report;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Report
{
  public class BuiltInReportController : ApiController
  {
    private readonly IHTTPResponseMaker responseMaker;
    private readonly IReportAdapterFactory reportAdapterFactory;

  public BuiltInReportController(IHTTPResponseMaker responseMaker, IReportAdapterFactory reportAdapterFactory)
    {
      this.responseMaker = responseMaker;
      this.reportAdapterFactory = reportAdapterFactory;
    }
    
    [HttpGet]
    [Route("api/BuiltInReport/{reportName}")]
    public HttpResponseMessage Get(string reportName)
    {
      // The type pattern also fails on null, so the out message is returned only when no adapter
      // was chosen.
      if (GetReport(reportName, out var responseMessage) is BuiltInReportAdapterBase report)
      {
        return report.Process(Request);
      }

      return responseMessage;
    }

    private BuiltInReportAdapterBase GetReport(string reportName, out HttpResponseMessage responseMessage)
    {
      responseMessage = null;

      // ToLower makes matching case-insensitive, so "LabReq" selects LabReqAdapter. A null name
      // matches no case and falls to default.
      switch (reportName?.ToLower())
      {
        case "patientform":
          return reportAdapterFactory.Create<PatientFormAdapter>();
        case "labreq":
          return reportAdapterFactory.Create<LabReqAdapter>();
        case "referraloutbound":
          return reportAdapterFactory.Create<ReferralOutboundAdapter>();
        default:
          // The unknown name is echoed into the 404 message text.
          responseMessage = responseMaker.CreateNotFoundResponse(Request, "Report not found. Report: " + reportName + ".");
          return null;
      }
    }
  } 
}
