using Blazored.LocalStorage;
using Blazored.Modal;
using DevExpress.Blazor;
using DevExpress.Blazor.Configuration;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using TorsaNia.UI;
using TorsaNia.UI.Code;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Shared;
using SoloX.BlazorJsBlob;

namespace TorsaNia.UI
{
    public class Program
    {
        public static async Task Main(string[] args)
        {
            // CreateDefault loads the wwwroot appsettings files that the SizeMode lookup below
            // reads.
            var builder = WebAssemblyHostBuilder.CreateDefault(args);
            // App mounts on the element matched by the "app" selector, so the host page must
            // contain that element.
            builder.RootComponents.Add<App>("app");
            // HeadOutlet is appended after the existing head content, which lets pages set the
            // title and meta tags.
            builder.RootComponents.Add<HeadOutlet>("head::after");

            // If the key is missing, this yields default(SizeMode) instead of throwing.
            var size = builder.Configuration.GetValue<SizeMode>("DevExpress:Blazor:SizeMode");
            builder.Services.AddDevExpressBlazor(options => {
                // DevExpress renders Bootstrap 5 markup, so the loaded theme has to be Bootstrap 5
                // as well.
                options.BootstrapVersion = BootstrapVersion.v5;
                options.SizeMode = size;
            });

            builder.Services.AddSingleton<MobileDeviceDetectionSvc>();

            builder.Services.AddBlob();
            builder.Services.AddDxImageEditor();
            builder.Services.AddBlazoredLocalStorage();
            builder.Services.AddBlazoredModalServices();

            // This version's repositories and services, with the HttpClient rooted at api_uri.
            builder.Services.Register(builder.Configuration);

            // AddAuthorizationCore adds the policy services that AuthorizeView and [Authorize] need.
            builder.Services.AddAuthorizationCore();

            // The service set is fixed after Build, so every registration must come before this
            // line.
            var host = builder.Build();

            await host.RunAsync();
        }
    }
}
