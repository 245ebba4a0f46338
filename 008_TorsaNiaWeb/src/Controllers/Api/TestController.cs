/*
 * Diagnostic endpoints: an anonymous ping returning the server's local time as a string, a logging
 * probe that can be made to throw, and date routes that return or echo a DateTime so its
 * serialized form can be inspected. Logging goes through a Serilog logger tagged with this
 * controller's type.
 */
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using Serilog;
using ILogger = Serilog.ILogger;
using System;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api
{
    // No tests needed for this class. It's just a way to test end points in the prod and test environment without the possibility of affecting the DB.
    [CoverageExcludeAttribute]
    public class TestController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly ITimeSvc timeSvc;
        private readonly ILogger logger;

        public TestController(ILogger logger, IHTTPResponseMaker responseMaker, ITimeSvc timeSvc)
        {
            this.responseMaker = responseMaker;
            this.timeSvc = timeSvc;
            this.logger = logger.ForContext<TestController>();
        }

        [HttpGet]
        [Route("api/test/ping")]
        [AllowAnonymous]
        public string LogError()
        {
            return DateTime.Now.ToLongTimeString();
        }

        [HttpGet]
        [Route("api/test/logerror")]
        public void LogError(string msg = "")
        {
            // The exact text "throw" raises an unhandled exception; any other text, including the
            // empty default, is logged at Information level.
            if (msg == "throw")
            {
                throw new Exception("Test Error");
            }

            logger.Information(msg);
        }

        [HttpGet]
        [Route("api/test/date/{kind:int}")]
        public HttpResponseMessage GetDate(int kind)
        {
            DateModel model = new DateModel();

            // Kind 0 returns the time service's Now; any other kind returns DateTimeHelper.Now
            // converted to an unspecified-kind DateTime, so the two serialized forms can be
            // compared.
            if (kind == 0)
            {
                model.Date = timeSvc.Now;
            }
            else
            {
                model.Date = DateTimeHelper.ToUnspecifiedDateTime(DateTimeHelper.Now);
            }

            return responseMaker.CreateOkResponse(Request, model);
        }

        [HttpPost]
        [Route("api/test/date")]
        public HttpResponseMessage Date(DateModel dateModel)
        {
            // Echoes the posted model back, showing how the incoming date was bound.
            return responseMaker.CreateOkResponse(Request, dateModel);
        }
    }

    public class DateModel
    {
        public DateTime Date { get; set; }
    }
}
