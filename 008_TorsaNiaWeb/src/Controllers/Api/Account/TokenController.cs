/*
 * Issues a fresh JWT for the already-identified current user when the caller presents the ServerUI
 * client id and secret. Refresh checks the IP allow-list first, then model validity, then the
 * exact client pair from config. Only after all three checks pass is the token built, and it comes
 * from the injected current user rather than from anything in the request body.
 */
using System.Net.Http;
using System.Web.Http;
using TorsaNia.Web.Models.Token;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.Config;
using TorsaNia.Web.Util.Http;
using TorsaNia.Web.Util.Jwt;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using Microsoft.Extensions.Logging;

namespace TorsaNia.Web.Controllers.Api.Account
{
    public class TokenController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IConfigOptions configOptions;
        private readonly JwtTokenMaker jwtTokenMaker;
        /// <summary>
        /// Injected per request through the CurrentUser attribute; the refreshed token describes
        /// this user.
        /// </summary>
        private readonly DravivelUserBLL currentUser;
        private readonly ILogger<TokenController> logger;

        public TokenController(IHTTPResponseMaker responseMaker, IConfigOptions configOptions, JwtTokenMaker jwtTokenMaker, [CurrentUser] DravivelUserBLL currentUser, Microsoft.Extensions.Logging.ILogger<TokenController> logger)
        {
            this.responseMaker = responseMaker;
            this.configOptions = configOptions;
            this.jwtTokenMaker = jwtTokenMaker;
            this.currentUser = currentUser;
            this.logger = logger;
        }

        [HttpPost]
        [Route("api/token/refresh")]
        public HttpResponseMessage Refresh(RefreshModel model)
        {
            //IP address
            if (!IPHelper.IpAddressAllowed(Request, configOptions, logger))
            {
                return responseMaker.CreateForbiddenResponse(Request);
            }

            // A binding failure and a failed Validate share one 400 message, which is distinct
            // from the "Invalid Credentials" reply for a wrong client id or secret.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, "Missing Credentials.");
            }

            // Both values must match the ServerUI pair exactly, using C# ordinal string equality;
            // any other pair is refused.
            if (model.ClientId == configOptions.ServerUIClientId && model.ClientSecret == configOptions.ServerUISecret)
            {
                var res = new RefreshResult
                {
                    Payload = jwtTokenMaker.Make(currentUser)
                };
                return responseMaker.CreateOkResponse(Request, res);
            }
            return responseMaker.CreateBadRequestResponse(Request, "Invalid Credentials");
        }
    }
}
