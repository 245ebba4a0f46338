using System;
using System.Net;
using System.Net.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace TorsaNia.Web.Util.Http
{

    /// <summary>
    /// Enforces access to an ApiController over the https protocol.
    /// Requests that are not made over https get a Forbidden response.
    /// </summary>
    public class RequireHttpsAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // Compared against the request URI as received; a proxy ending TLS and forwarding
            // plain http would get Forbidden here.
            if (actionContext.Request.RequestUri.Scheme != Uri.UriSchemeHttps)
            {
                actionContext.Response = new HttpResponseMessage(HttpStatusCode.Forbidden)
                {
                    ReasonPhrase = "Https is required."
                };
                // Setting Response stops the pipeline, so the action is never run.
                return;
            }

            base.OnAuthorization(actionContext);
        }
    }
}
