// Owin stand-in (Microsoft.Owin.Security.Jwt): validates a bearer JWT with System.IdentityModel.Tokens.Jwt and makes it the request's user.
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Threading;
using System.Web;
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin.Security;
using Microsoft.Owin.Security.Jwt;
using Owin;

namespace Microsoft.Owin.Security
{
    public enum AuthenticationMode
    {
        /// <summary>The middleware sets the request's user itself.</summary>
        Active,

        /// <summary>The middleware leaves the request's user alone.</summary>
        Passive
    }
}

namespace Microsoft.Owin.Security.Jwt
{
    public class JwtBearerAuthenticationOptions
    {
        public AuthenticationMode AuthenticationMode { get; set; }

        public TokenValidationParameters TokenValidationParameters { get; set; }
    }

    internal class JwtBearerMiddleware : IRequestMiddleware
    {
        private readonly JwtBearerAuthenticationOptions options;
        private readonly JwtSecurityTokenHandler handler = new JwtSecurityTokenHandler();

        public JwtBearerMiddleware(JwtBearerAuthenticationOptions options)
        {
            this.options = options;
        }

        /// <summary>A missing or invalid token leaves the request anonymous; authorization decides what follows.</summary>
        public bool Invoke(HttpContextBase context)
        {
            var header = context.Request.Headers["Authorization"];
            if (options.AuthenticationMode != AuthenticationMode.Active || header == null || !header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }

            // Only token and argument errors are caught here; the library's bearer handler catches
            // any exception and leaves the request anonymous.
            try
            {
                var principal = handler.ValidateToken(header.Substring(7).Trim(), options.TokenValidationParameters, out _);
                context.User = principal;
                Thread.CurrentPrincipal = principal;
            }
            catch (Exception ex) when (ex is SecurityTokenException || ex is ArgumentException)
            {
                System.Diagnostics.Trace.TraceWarning("Bearer token rejected: " + ex.Message);
            }
            return false;
        }
    }
}

namespace Owin
{
    public static class JwtBearerAuthenticationExtensions
    {
        public static IAppBuilder UseJwtBearerAuthentication(this IAppBuilder app, JwtBearerAuthenticationOptions options) => app.Use(new JwtBearerMiddleware(options));
    }
}
