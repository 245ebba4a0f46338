/*
 * Turns on the Swagger docs and UI only when ConfigOptions.EnableSwagger is set. It declares an
 * API-key scheme read from the Authorization header, so the UI can send a bearer token with its
 * requests.
 */
using TorsaNia.Web.Util.Config;
using Swashbuckle.Application;

namespace TorsaNia.Web
{
    public class SwaggerConfig
    {
        public static void Register()
        {
            var configOptions = new ConfigOptions();
            // When Swagger is disabled, no Swagger routes are registered at all.
            if (!configOptions.EnableSwagger)
                return;

            System.Web.Http.GlobalConfiguration.Configuration
                .EnableSwagger(c =>
                {
                    c.SingleApiVersion("v1", "TorsaNia.Web");

                    // Add JWT Bearer token authentication
                    c.ApiKey("Bearer")
                        .Description("JWT Bearer token to authorize requests")
                        .Name("Authorization")
                        .In("header");
                })
                .EnableSwaggerUi(c =>
                {
                    c.EnableApiKeySupport("Authorization", "header");
                });
        }
    }
}
