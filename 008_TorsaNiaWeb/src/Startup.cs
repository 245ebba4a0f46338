/*
 * OWIN startup that adds CORS and JWT bearer middleware to the pipeline, in that order, reading
 * origins, issuer and signing key from ConfigOptions. Any failure during configuration is logged
 * through LoggingSetup.LogFatal, which flushes and closes the logger, and is then rethrown so
 * startup stops.
 */
using Microsoft.IdentityModel.Tokens;
using Microsoft.Owin.Cors;
using Microsoft.Owin.Security;
using SelveMex.Common.BLL;
using Microsoft.Owin.Security.Jwt;
using Owin;
using TorsaNia.Web.Util.Config;
using System;
using System.Threading.Tasks;
using System.Web.Cors;

namespace TorsaNia.Web
{
    public class Startup
    {        
        public void ConfigureJwtAuth(IAppBuilder app)
        {
            var rgkConfig = new ConfigOptions();
            // In active mode the middleware checks every request that carries a bearer token
            // against the configured issuer and the symmetric key built from JwtKey.
            app.UseJwtBearerAuthentication(
                new JwtBearerAuthenticationOptions()
                {
                    AuthenticationMode = AuthenticationMode.Active,
                    TokenValidationParameters = new TokenValidationParameters()
                    {
                        ValidateIssuer = true,
                        ValidateAudience = true,
                        ValidateIssuerSigningKey = true,
                        ValidIssuer = rgkConfig.Issuer,
                        ValidAudience = rgkConfig.Issuer,
                        IssuerSigningKey = new SymmetricSecurityKey(rgkConfig.JwtKey)
                    }
                });
        }

        public void ConfigureCors(IAppBuilder app)
        {
            // Origins are read from Web.config
            var corsPolicy = new CorsPolicy
            {
                AllowAnyMethod = true,
                AllowAnyHeader = true
            };
            // Lets browser scripts on allowed origins read the x-notification response header.
            corsPolicy.ExposedHeaders.Add("x-notification");

            var rgkConfig = new ConfigOptions();
            var origins = rgkConfig.CorsOrigins;          
            // Entries are trimmed and blanks are dropped, so "a, ,b" yields the two origins a and
            // b.
            foreach (var corsOrigin in origins.Split(','))
            {
                var origin = corsOrigin?.Trim();
                if (!string.IsNullOrEmpty(origin))
                {
                    corsPolicy.Origins.Add(origin);
                }
            }

            var corsOptions = new CorsOptions
            {
                PolicyProvider = new CorsPolicyProvider
                {
                    PolicyResolver = context => Task.FromResult(corsPolicy)
                }
            };

            app.UseCors(corsOptions);

        }


        public void Configuration(IAppBuilder app)
        {
            // Disable throwing exceptions on legacy parameterless constructors.
            SelveMex.Common.BLL.DB.ToggleThrowExceptionOnLegacyCtor(false);

            try
            {
                // CORS is registered first so that its middleware runs ahead of authentication.
                ConfigureCors(app);
                ConfigureJwtAuth(app);
            }
            catch (Exception ex)
            {
                LoggingSetup.LogFatal(ex);
                throw;
            }
        }
    }
}
