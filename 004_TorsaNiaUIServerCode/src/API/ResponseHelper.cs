/*
 * Adds an extension method that stores a JWT in the response as the "prefs" cookie.
 */
using Microsoft.AspNetCore.Http;

namespace TorsaNia.UI.Server.Code.API
{
    static public class ResponseHelper
    {
        static public void AddJwtCookie(this HttpResponse response, string jwt)
        {
            // The browser sends this cookie only over HTTPS, hides it from script, and withholds
            // it on cross-site requests.
            var cookieOptions = new CookieOptions
            {
                Secure = true,
                HttpOnly = true,
                SameSite = SameSiteMode.Strict
            };

            response.Cookies.Append(
                "prefs",
                jwt,
                cookieOptions);
        }
    }
}
