using Bunit;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Dialogs;
using TorsaNia.UI.Tests.Layout;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// The screens with the repositories and services Code/ServiceRegistration registers, over
    /// the Web API stand-in; a confirmation is answered with the user's Yes.
    /// </summary>
    public abstract class ScreenTestContext : UiTestContext
    {
        protected ScreenTestContext()
        {
            // The machine is shared: give a screen time to load before a wait gives up.
            DefaultWaitTimeout = TimeSpan.FromSeconds(10);
            var config = new ConfigurationBuilder()
                .AddInMemoryCollection(new Dictionary<string, string> { ["api_uri"] = "https://127.0.0.1:8443/api/" })
                .Build();
            Services.Register(config);
            Services.AddScoped(_ => new HttpClient(Api) { BaseAddress = new Uri("https://127.0.0.1:8443/api/") });
            Services.AddScoped<ITokenProvider>(_ => new FixedToken());
            Services.AddScoped<IDialogSvc>(_ => ConfirmingDialogs.Make());
        }
    }

    /// <summary>A dialog service whose confirmations the user answers Yes; other dialogs fail the test.</summary>
    public class ConfirmingDialogs : System.Reflection.DispatchProxy
    {
        public List<string> Confirmed { get; } = new List<string>();

        public static IDialogSvc Make() => Create<IDialogSvc, ConfirmingDialogs>();

        protected override object Invoke(System.Reflection.MethodInfo targetMethod, object[] args)
        {
            if (targetMethod.Name != nameof(IDialogSvc.ShowConfirmation))
                throw new InvalidOperationException(targetMethod.Name + " was not expected to be called.");
            Confirmed.Add((string)args[0]);
            return Task.FromResult(DialogResult.Ok);
        }
    }
}
