/*
 * Builds the Ninject kernel for the web app. Start registers the per-request and Ninject HTTP
 * modules and hands CreateKernel to the bootstrapper, which keeps the kernel until Stop shuts it
 * down. RegisterServices gives each binding a scope, so request-scoped objects such as the
 * preference manager are rebuilt per request, while machine data and loggers live for the whole
 * process. The Serilog bindings read the static Log.Logger, so LoggingSetup.Start must run first,
 * as PrePostStartup does.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Web.Infrastructure.DynamicModuleHelper;
using Serilog;
using Serilog.Extensions.Logging;
using Ninject;
using Ninject.Activation;
using Ninject.Extensions.Factory;
using Ninject.Web.Common;
using Ninject.Web.Common.WebHost;
using TorsaNia.Web.Report;
using TorsaNia.Web.Util.Config;
using TorsaNia.Web.Util.Http;
using TorsaNia.Web.Util.Logging;
using TorsaNia.Web.Util.Providers;
using System.Security.Principal;
using System.Web;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using ILogger = Microsoft.Extensions.Logging.ILogger;

#pragma warning disable CC0091

namespace TorsaNia.Web
{
    public static class NinjectWebCommon
    {
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

		public static void Start()
        {
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        /// <summary>
        /// Creates the kernel that will manage your application.
        /// </summary>
        /// <returns>The created kernel.</returns>
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            // If any registration throws, the half-built kernel is disposed before the exception
            // is rethrown to the bootstrapper.
            try
            {
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                kernel.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
        {
            // This is read on each resolution, so it gives the user of whichever request is
            // current.
            kernel.Bind<IPrincipal>().ToMethod<IPrincipal>(a => HttpContext.Current.User);

            // Only string targets marked with ConnectionStringAttribute get a value from
            // ConnectionStringProvider; other strings are not affected by this binding.
            kernel
                .Bind<string>()
                .ToProvider<ConnectionStringProvider>()
                .WhenTargetHas<ConnectionStringAttribute>();

            kernel
                .Bind<PrefDefMgr>()
                .ToSelf()
                .InSingletonScope();

            kernel
                .Bind<IPrefMgr>()
                .To<PrefMgrInj>()
                .InRequestScope();

            kernel
                .Bind<DravivelUserBLL>()
                .ToProvider<DravivelUserBLLProvider>()
                .WhenTargetHas<CurrentUser>()
                .InRequestScope();

            // The int given to PrefMgrInj comes from InstitutionIdProvider once per request, which
            // matches IPrefMgr's request scope.
            kernel.Bind<int>()
                .ToProvider<InstitutionIdProvider>()
                .WhenInjectedInto<PrefMgrInj>()
                .InRequestScope();

            // Because this is a singleton, the provider runs once, and every CurrentMachine target
            // shares that MachineBLL for the life of the process.
            kernel
                .Bind<MachineBLL>()
                .ToProvider<MachineBllProvider>()
                .WhenTargetHas<CurrentMachine>()
                .InSingletonScope();

            kernel.Bind<IConfigOptions>().To<ConfigOptions>();
            kernel.Bind<IHTTPResponseMaker>().To<StdPaResponse>();
            // ToFactory generates the factory from its interface; CreateResponseMaker resolves
            // IHTTPResponseMaker, which is StdPaResponse here.
            kernel.Bind<IHTTPResponseMakerFactory>().ToFactory();
            kernel.Bind<IBadResponseBuilder>().To<TorsaNiaBadResponseBuilder>();

            kernel.Bind<SelveMex.Common.Shared.Util.ILogger>().To<SerilogWrapper>().InSingletonScope();

            // A SerilogLoggerProvider built without a logger writes to the static Log.Logger.
            kernel.Bind<ILoggerFactory>().ToMethod(context =>
                    new LoggerFactory(new[] { new SerilogLoggerProvider() }))
                .InSingletonScope();

            kernel.Bind(typeof(Microsoft.Extensions.Logging.ILogger<>)).To(typeof(Logger<>))
                .InSingletonScope()
                .WithConstructorArgument("factory", context => context.Kernel.Get<ILoggerFactory>());

            kernel.Bind<ILogger>()
                .ToMethod(context => context.Kernel.Get<ILoggerFactory>().CreateLogger(typeof(ILogger)))
                .InSingletonScope();

            // As a singleton, this captures whatever Log.Logger holds at its first resolution.
            kernel
                .Bind<Serilog.ILogger>()
                .ToMethod((context) => Log.Logger)
                .InSingletonScope();

            kernel.Bind<IReportAdapterFactory>().ToFactory();
            kernel.Bind<IServiceFactory>().ToFactory();

            // Only assemblies already loaded into the AppDomain at this moment are scanned;
            // kernel.Load picks up the Ninject modules they define.
            var dravivelRegAssemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName.Contains(".Reg")).ToList();
            kernel.Load(dravivelRegAssemblies);

        }        
    }
}
