/*
 * Exposes client configuration over a GET: the help URL from the injected options is copied into a
 * model and returned as an OK response.
 */
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Models.Config;
using TorsaNia.Web.Util.Config;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Controllers.Api.Config
{
    public class ConfigController : ApiController
    {
        private readonly IConfigOptions configOptions;
        private readonly IHTTPResponseMaker responseMaker;

        public ConfigController(
            IConfigOptions configOptions,
            IHTTPResponseMaker responseMaker)
        {
            this.configOptions = configOptions;
            this.responseMaker = responseMaker;
        }

        [HttpGet]
        public HttpResponseMessage Get()
        {
            // The model carries only HelpUrl, so exposing another setting means adding it to the
            // model and setting it here.
            ConfigOptionsModel model = new ConfigOptionsModel
            {
                HelpUrl = configOptions.HelpUrl
            };

            return responseMaker.CreateOkResponse(Request, model);
        }
    }
}
