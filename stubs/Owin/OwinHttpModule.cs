// Owin stand-in (Host.SystemWeb): finds the application's Startup class, runs its Configuration once, and its middleware on every request.
using System;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Compilation;
using Owin;

[assembly: PreApplicationStartMethod(typeof(Microsoft.Owin.Host.SystemWeb.PreApplicationStart), "Initialize")]

namespace Microsoft.Owin.Host.SystemWeb
{
    public static class PreApplicationStart
    {
        public static void Initialize()
        {
            HttpApplication.RegisterModule(typeof(OwinHttpModule));
        }
    }

    public sealed class OwinHttpModule : IHttpModule
    {
        private static readonly Lazy<AppBuilder> Pipeline = new Lazy<AppBuilder>(Build);

        public void Init(HttpApplication application)
        {
            // Authentication runs here, so the principal is set before the handler authorizes.
            application.AuthenticateRequest += (sender, e) =>
            {
                var app = (HttpApplication)sender;
                if (Pipeline.Value.Invoke(new HttpContextWrapper(app.Context)))
                {
                    app.CompleteRequest();
                }
            };
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The Startup class is the public class named Startup in the namespace named as its assembly,
        /// with a Configuration(IAppBuilder) method.
        /// </summary>
        private static AppBuilder Build()
        {
            var startup = BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .Where(a => !a.IsDynamic)
                .Select(a => a.GetType(a.GetName().Name + ".Startup", false))
                .FirstOrDefault(t => t?.GetMethod("Configuration", new[] { typeof(IAppBuilder) }) != null)
                ?? throw new InvalidOperationException("No Startup class with a Configuration(IAppBuilder) method was found.");

            var builder = new AppBuilder();
            startup.GetMethod("Configuration", new[] { typeof(IAppBuilder) }).Invoke(Activator.CreateInstance(startup), new object[] { builder });
            return builder;
        }
    }
}
