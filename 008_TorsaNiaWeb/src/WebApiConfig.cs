/*
 * Sets up Web API: Serilog exception logging, attribute routes and then convention routes,
 * camelCase JSON with ISO dates in UTC, global authorization and HTTPS filters, a precondition
 * message handler and a global exception handler.
 */
using System.Web.Http;
using Newtonsoft.Json.Serialization;
using System.Net.Http.Formatting;
using System.Web.Http.ExceptionHandling;
using TorsaNia.Web.Util.ExceptionHandling;
using TorsaNia.Web.Util.Http;
using TorsaNia.Web.Util.Logging;
using Newtonsoft.Json;
using System.Web.Http.Filters;
using Formatting = Newtonsoft.Json.Formatting;

namespace TorsaNia.Web
{
    public static class WebApiConfig
    {
        public static void Configure(HttpConfiguration config)
        {
            config.Services.Add(typeof(IExceptionLogger), new SerilogExceptionLogger());
            // Full error details are sent only to requests from the local machine.
            config.IncludeErrorDetailPolicy = IncludeErrorDetailPolicy.LocalOnly;

            // Attribute Routing
            config.MapHttpAttributeRoutes();

            // Convention-based routing
            config.Routes.MapHttpRoute(
                name: "DefaultApi",
                routeTemplate: "api/{controller}/{id}",
                defaults: new { id = RouteParameter.Optional }
                );

            var jsonFormatter = config.Formatters.JsonFormatter;
            jsonFormatter.SerializerSettings.ContractResolver = new CamelCasePropertyNamesContractResolver();
            jsonFormatter.SerializerSettings.DateFormatHandling = DateFormatHandling.IsoDateFormat;
            jsonFormatter.SerializerSettings.DateTimeZoneHandling = DateTimeZoneHandling.Utc;

            // Because this is a global filter, every action requires an authenticated principal
            // unless it allows anonymous access.
            config.Filters.Add(new AuthorizeAttribute());
            config.Filters.Add(new RequireHttpsAttribute());
            config.MessageHandlers.Add(new ApiControllerPreconditionHandler());
            // The handler's response maker is built directly here rather than taken from the
            // Ninject kernel, using the same StdPaResponse and TorsaNiaBadResponseBuilder pair
            // that the kernel binds.
            config.Services.Replace(typeof(IExceptionHandler), new GlobalExceptionHandler(new StdPaResponse(new TorsaNiaBadResponseBuilder())));
        }
	}
}
