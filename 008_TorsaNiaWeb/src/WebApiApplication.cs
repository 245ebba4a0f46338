/*
 * Application_Start configures Web API and then Swagger, logging any failure as fatal before
 * rethrowing it. Application_End calls PrePostStartup.Stop to shut down the kernel and log that
 * the app is stopping.
 */
using System;
using System.Web;
using System.Web.Http;
using Serilog;
using Formatting = Newtonsoft.Json.Formatting;

namespace TorsaNia.Web
{
    public class WebApiApplication : HttpApplication
    {
        protected void Application_Start()
        {
           
                try
                {

                GlobalConfiguration.Configure(WebApiConfig.Configure);
                SwaggerConfig.Register();
            }
            catch (Exception ex)
                {
                    LoggingSetup.LogFatal(ex);
                    throw;
                }
        }

        protected void Application_End()
        {
            PrePostStartup.Stop();
        }
    }
}
