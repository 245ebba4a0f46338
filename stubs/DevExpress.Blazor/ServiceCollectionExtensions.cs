// Stand-in for DevExpress.Blazor: the service registrations Program calls.
using DevExpress.Blazor.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace DevExpress.Blazor
{
    public static class ServiceCollectionExtensions
    {
        public static IServiceCollection AddDevExpressBlazor(this IServiceCollection services, Action<GlobalOptions> configure = null)
        {
            var options = new GlobalOptions();
            configure?.Invoke(options);
            services.AddSingleton(options);
            services.AddScoped<IToastNotificationService, ToastNotificationService>();
            return services;
        }

        // The image editor the UI shows is the Syncfusion stand-in, which needs no service of its own.
        public static IServiceCollection AddDxImageEditor(this IServiceCollection services) => services;
    }
}
