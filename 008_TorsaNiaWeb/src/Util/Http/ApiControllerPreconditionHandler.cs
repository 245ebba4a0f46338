/*
 * Message handler in the Web API pipeline that checks each request's path before passing the
 * request down the chain with base.SendAsync. Paths on the skip list go straight through, and for
 * the rest the session's "UserLogin" value is read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using System.Web;

namespace TorsaNia.Web.Util.Http
{
    public class ApiControllerPreconditionHandler: DelegatingHandler
    {
        private readonly List<string> UrisToSkip = new List<string>
        {
            "api/login",
            "swagger"
        };

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var abs = request.RequestUri.AbsolutePath.ToLower();
            // Matching is a substring test on the lower-cased path, so "/API/Login/Token" becomes
            // "/api/login/token" and is skipped.
            if (UrisToSkip.Any(u => abs.Contains(u)))
            {
                return await base.SendAsync(request, cancellationToken);
            }

            var userLogin = HttpContext.Current.Session?["UserLogin"];
            return userLogin == null ? 
                await base.SendAsync(request, cancellationToken) : await base.SendAsync(request, cancellationToken);
        }
    }
}
