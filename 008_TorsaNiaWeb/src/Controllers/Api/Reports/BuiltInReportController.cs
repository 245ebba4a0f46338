/*
 * Serves built-in reports over HTTP GET: Get asks GetReport to map the route name to an adapter
 * from the injected factory, then lets that adapter process the current request. Unknown names get
 * a not-found response built by the response maker instead.
 */
using SelveMex.Common.BLL.Prefs;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Report;
using System;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.Reports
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

        [HttpGet, Route("api/BuiltInReport/{reportName}")]
        public HttpResponseMessage Get(string reportName)
        {
            var report = GetReport(reportName, out HttpResponseMessage responseMessage);
            // A null adapter means the name was unknown, so the not-found message set by GetReport
            // is returned instead.
            return report?.Process(this.Request) ?? responseMessage;
        }

        private ReportAdapterBase GetReport(string reportName, out HttpResponseMessage responseMessage)
        {
            responseMessage = null;
            // Lowercasing makes matching case-insensitive, e.g. "LabReq" selects LabReqAdapter; a
            // null name skips every case and reaches the default branch.
            switch (reportName?.ToLower())
            {
                case "patientform":
                    return reportAdapterFactory.Create<PatientFormAdapter>();

                case "labreq":
                    return reportAdapterFactory.Create<LabReqAdapter>();

                case "referraloutbound":
                    return reportAdapterFactory.Create<ReferralOutboundAdapter>();

                default:
                    responseMessage = responseMaker.CreateNotFoundResponse(Request, "Report not found. Report: " + reportName + ".");
                    return null;
            }
        }
    }
}
