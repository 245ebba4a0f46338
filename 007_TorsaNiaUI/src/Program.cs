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

            // This plain HttpClient is rooted at the app's own origin, so relative URIs resolve
            // against the host that served the app.
            builder.Services.AddScoped(sp => new HttpClient { BaseAddress = new Uri(builder.HostEnvironment.BaseAddress) });
            // If the key is missing, this yields default(SizeMode) instead of throwing.
            var size = builder.Configuration.GetValue<SizeMode>("DevExpress:Blazor:SizeMode");
            builder.Services.AddDevExpressBlazor(options => {
                // DevExpress renders Bootstrap 5 markup, so the loaded theme has to be Bootstrap 5
                // as well.
                options.BootstrapVersion = BootstrapVersion.v5;
                options.SizeMode = size;
            });

            // In WebAssembly there is a single scope for the app's lifetime, so scoped services
            // behave like singletons. Transient services get a new instance at every injection.
            //(another version) builder.Services.AddTransient<ITokenRepo, TokenRepo>();
            //(another version) builder.Services.AddTransient<IUserSvc, UserSvc>();
            //(another version) builder.Services.AddSingleton<ISettingsSvc, SettingsSvc>();
            //(another version) builder.Services.AddTransient<AuthenticationMsgHelper>();

            //(another version) builder.Services.AddScoped<IScreenInfoSvc, ScreenInfoSvc>();
            //(another version) builder.Services.AddScoped<IPBDisplay, PBDisplay>();
            //(another version) builder.Services.AddTransient<IMessageBoxSvc, MessageBoxSvc>();
            //(another version) builder.Services.AddScoped<DownloadBlobSvc>();
            builder.Services.AddSingleton<MobileDeviceDetectionSvc>();
            //(another version) builder.Services.AddScoped<PagedGridHelper>();
            builder.Services.AddScoped<IPageTitleSvc, PageTitleSvc>();

            builder.Services.AddBlob();
            builder.Services.AddDxImageEditor();
            builder.Services.AddBlazoredLocalStorage();
            builder.Services.AddBlazoredModalServices();
            //(another version) builder.Services.AddScoped<IDropDownGridService, DropDownGridService>();

            // Each AddHttpClient<T> call registers T as transient with its own client named after
            // the type. The handler lifetime is how long a pooled message handler is reused before
            // it is rebuilt. Five minutes means the handler is recycled; InfiniteTimeSpan means it
            // never is.
            //(another version) builder.Services.AddHttpClient<AccountRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<AddressRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<AllergiesSocialRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<ApptTypeRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<AuthRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<ChartRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<ConfigRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<DocTypeRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<EncounterAdmRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<EncounterRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<EncounterWarningRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<EventRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<FacilityRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<FileRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<FindListRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<GenSettingsRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<ImmunizationRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<ImplantRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<IndicatorRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<InsuranceRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<InteropRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<LabDefRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<LabReqRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<LocalCitizenHashRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<MedAdminRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<MedFillRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<MedReqRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<OpReportRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<PatientRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<PatPhotoRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<PatAlertRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<PayorRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<PermissionsRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<PreferredPharmacyRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<ProcedureRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<ProcAdmin3Repo>()
                 //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<ProviderRepo>()
                //(another version) .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            //(another version) builder.Services.AddHttpClient<PhoneTypeRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<RouteRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<RoutingRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<SecurityTplMenuRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<SignUpSheetRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            // The handler is kept for 30 minutes here, not the 5 used elsewhere.
            //(another version) builder.Services.AddHttpClient<StateCodeRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(30));

            //(another version) builder.Services.AddHttpClient<UnitOfMeasureRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            //(another version) builder.Services.AddHttpClient<UserRepo>()
                //(another version) .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            // This version's repositories and services, with the HttpClient rooted at api_uri.
            builder.Services.Register(builder.Configuration);

            // This replaces the default authentication state provider. AddAuthorizationCore adds
            // the policy services that AuthorizeView and [Authorize] need.
            //(another version) builder.Services.AddScoped<AuthenticationStateProvider, IdAuthenticationStateProvider>();
            builder.Services.AddAuthorizationCore();

            // One AppState instance is shared by every component and service.
            //(another version) builder.Services.AddSingleton<AppState>();

            //(another version) builder.Services.AddIOTOptions().ParseOptions();
            // The cache lives in browser memory for this tab and is lost on reload.
            //(another version) builder.Services.AddMemoryCache();

            //(another version) builder.Services.AddTransient<DateTimeSvc>();
            //(another version) builder.Services.AddScoped<IUserPasswordSvc, UserPasswordSvc>();
            //(another version) builder.Services.AddScoped<OpenPowerChartSvc>();
            //(another version) builder.Services.AddScoped<PAPRestBaseSvc>();
            //(another version) builder.Services.AddScoped<IPatBarManager, PatBarManager>();
            //(another version) builder.Services.AddScoped<IdLogSvc>();


            // The service set is fixed after Build, so every registration must come before this
            // line.
            var host = builder.Build();

            // This is resolved from the root provider. Because the service is a singleton,
            // components later receive this same instance along with its detection result. A
            // scoped registration would hand components a different instance.
            var mobileDeviceDetectSvc = host.Services.GetRequiredService<MobileDeviceDetectionSvc>();

            // Awaited before RunAsync so detection has finished before the first render.
            await mobileDeviceDetectSvc.Detect();

            await host.RunAsync();
        }
    }
}
