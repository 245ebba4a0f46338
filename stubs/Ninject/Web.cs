// Ninject stand-in (Web.Common, Web.Common.WebHost, Web API hook): the kernel's start and end in System.Web, request scope and the Web API dependency resolver.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.Dependencies;
using System.Web.Http.Filters;

namespace Ninject.Web.Common
{
    public static class RequestScopeExtensions
    {
        /// <summary>One instance per HTTP request; outside a request each resolve gets a new one.</summary>
        public static IBindingWhenInNamedWithOrOnSyntax<T> InRequestScope<T>(this IBindingWhenInNamedWithOrOnSyntax<T> syntax)
        {
            return syntax.InScope(ctx => HttpContext.Current);
        }
    }

    /// <summary>Holds the application's one kernel from Initialize to ShutDown.</summary>
    public class Bootstrapper
    {
        private static IKernel kernelInstance;

        public IKernel Kernel => kernelInstance;

        /// <summary>Builds the kernel and makes Web API build its controllers and filters through it.</summary>
        public void Initialize(Func<IKernel> createKernelCallback)
        {
            if (kernelInstance != null)
            {
                throw new InvalidOperationException("The bootstrapper is already initialized.");
            }
            kernelInstance = createKernelCallback();
            WebApi.NinjectDependencyResolver.Install(GlobalConfiguration.Configuration, kernelInstance);
        }

        public void ShutDown()
        {
            kernelInstance?.Dispose();
            kernelInstance = null;
        }
    }

    /// <summary>Ends the request scope when a request ends, disposing what was made for it.</summary>
    public sealed class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.EndRequest += (sender, e) => (new Bootstrapper().Kernel as StandardKernel)?.Clear(((HttpApplication)sender).Context);
        }

        public void Dispose()
        {
        }
    }
}

namespace Ninject.Web.Common.WebHost
{
    /// <summary>Starts, for each HttpApplication, the HTTP modules bound in the kernel.</summary>
    public sealed class NinjectHttpModule : IHttpModule
    {
        private List<IHttpModule> modules = new List<IHttpModule>();

        public void Init(HttpApplication application)
        {
            var kernel = new Bootstrapper().Kernel;
            if (kernel == null)
            {
                return;
            }
            modules = kernel.GetAll(typeof(IHttpModule)).Cast<IHttpModule>().ToList();
            modules.ForEach(m => m.Init(application));
        }

        public void Dispose()
        {
            modules.ForEach(m => m.Dispose());
        }
    }

    /// <summary>Injects the properties of the HttpApplication marked for injection.</summary>
    public sealed class HttpApplicationInitializationHttpModule : IHttpModule
    {
        private readonly Func<IKernel> lazyKernel;

        public HttpApplicationInitializationHttpModule(Func<IKernel> lazyKernel)
        {
            this.lazyKernel = lazyKernel;
        }

        public void Init(HttpApplication application)
        {
            lazyKernel().Inject(application);
        }

        public void Dispose()
        {
        }
    }
}

namespace Ninject.Web.WebApi
{
    /// <summary>Web API asks the kernel for controllers and services; filter attributes get their marked properties injected.</summary>
    public class NinjectDependencyResolver : IDependencyResolver
    {
        private readonly IKernel kernel;

        public NinjectDependencyResolver(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public static void Install(HttpConfiguration config, IKernel kernel)
        {
            config.DependencyResolver = new NinjectDependencyResolver(kernel);
            var providers = config.Services.GetFilterProviders().ToList();
            config.Services.Clear(typeof(IFilterProvider));
            providers.ForEach(p => config.Services.Add(typeof(IFilterProvider), new InjectingFilterProvider(p, kernel)));
        }

        public object GetService(Type serviceType) => kernel.TryGet(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) => kernel.GetAll(serviceType);

        public IDependencyScope BeginScope() => this;

        public void Dispose()
        {
        }

        private class InjectingFilterProvider : IFilterProvider
        {
            private readonly IFilterProvider inner;
            private readonly IKernel kernel;

            public InjectingFilterProvider(IFilterProvider inner, IKernel kernel)
            {
                this.inner = inner;
                this.kernel = kernel;
            }

            public IEnumerable<FilterInfo> GetFilters(HttpConfiguration configuration, HttpActionDescriptor actionDescriptor)
            {
                var filters = inner.GetFilters(configuration, actionDescriptor).ToList();
                filters.ForEach(f => kernel.Inject(f.Instance));
                return filters;
            }
        }
    }
}
