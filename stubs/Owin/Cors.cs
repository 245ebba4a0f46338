// Owin stand-in (Microsoft.Owin.Cors, System.Web.Cors): answers CORS preflight requests and marks responses for the allowed origins.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Owin.Cors;
using Owin;

namespace System.Web.Cors
{
    public class CorsPolicy
    {
        public bool AllowAnyHeader { get; set; }

        public bool AllowAnyMethod { get; set; }

        public IList<string> ExposedHeaders { get; } = new List<string>();

        public IList<string> Origins { get; } = new List<string>();
    }
}

namespace Microsoft.Owin.Cors
{
    public class CorsPolicyProvider
    {
        public Func<HttpRequestBase, Task<System.Web.Cors.CorsPolicy>> PolicyResolver { get; set; }
    }

    public class CorsOptions
    {
        public CorsPolicyProvider PolicyProvider { get; set; }
    }

    internal class CorsMiddleware : IRequestMiddleware
    {
        private readonly CorsOptions options;

        public CorsMiddleware(CorsOptions options)
        {
            this.options = options;
        }

        /// <summary>
        /// A request from an allowed origin gets the allow-origin and exposed headers; a preflight
        /// request is answered here, 200 with the allowed method and headers, or 400 for an origin
        /// that is not allowed.
        /// </summary>
        public bool Invoke(HttpContextBase context)
        {
            var request = context.Request;
            var origin = request.Headers["Origin"];
            if (string.IsNullOrEmpty(origin))
            {
                return false;
            }

            var policy = options.PolicyProvider.PolicyResolver(request).GetAwaiter().GetResult();
            var allowed = policy != null && policy.Origins.Any(o => string.Equals(o, origin, StringComparison.OrdinalIgnoreCase));
            var requestedMethod = request.Headers["Access-Control-Request-Method"];
            var preflight = request.HttpMethod == "OPTIONS" && !string.IsNullOrEmpty(requestedMethod);
            var response = context.Response;

            if (allowed)
            {
                response.AppendHeader("Access-Control-Allow-Origin", origin);
                response.AppendHeader("Vary", "Origin");
            }
            if (!preflight)
            {
                if (allowed && policy.ExposedHeaders.Count > 0)
                {
                    response.AppendHeader("Access-Control-Expose-Headers", string.Join(",", policy.ExposedHeaders));
                }
                return false;
            }

            var requestedHeaders = request.Headers["Access-Control-Request-Headers"];
            // This preflight check knows no list of methods or headers: without AllowAnyMethod
            // every origin gets 400, and without AllowAnyHeader the requested headers are simply
            // not echoed while the answer stays 200, where System.Web.Cors rejects requested
            // headers that the policy does not allow.
            if (allowed && policy.AllowAnyMethod)
            {
                response.AppendHeader("Access-Control-Allow-Methods", requestedMethod);
                if (!string.IsNullOrEmpty(requestedHeaders) && policy.AllowAnyHeader)
                {
                    response.AppendHeader("Access-Control-Allow-Headers", requestedHeaders);
                }
                response.StatusCode = 200;
            }
            else
            {
                response.StatusCode = 400;
            }
            return true;
        }
    }
}

namespace Owin
{
    public static class CorsExtensions
    {
        public static IAppBuilder UseCors(this IAppBuilder app, CorsOptions options) => app.Use(new CorsMiddleware(options));
    }
}
