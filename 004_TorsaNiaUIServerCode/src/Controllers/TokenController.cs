using System.IdentityModel.Tokens.Jwt;
using Microsoft.AspNetCore.Mvc;
using TorsaNia.UI.Server.Code.API;

namespace TorsaNia.UI.Server.Controllers
{
    /// <summary>
    /// Hands the UI the JWT from the "prefs" cookie, renewed first when it nears expiry.
    /// </summary>
    public class TokenController : Controller
    {
        /// <summary>
        /// The UI asks again every five minutes, so a token with less than six minutes left would
        /// lapse before the next ask.
        /// </summary>
        private static readonly TimeSpan RefreshWindow = TimeSpan.FromMinutes(6);

        private readonly IApiClientHelper apiClientHelper;

        public TokenController(IApiClientHelper apiClientHelper)
        {
            this.apiClientHelper = apiClientHelper;
        }

        [HttpGet]
        public async Task<IActionResult> Get()
        {
            var jwt = Request.Cookies["prefs"];
            if (string.IsNullOrEmpty(jwt))
                return Unauthorized();

            if (new JwtSecurityToken(jwt).ValidTo - DateTime.UtcNow < RefreshWindow)
            {
                var refreshed = await apiClientHelper.RefreshAsync(jwt);
                if (!refreshed.Success)
                    return Unauthorized();
                jwt = refreshed.Jwt;
                Response.AddJwtCookie(jwt);
            }

            return Content(jwt);
        }
    }
}
