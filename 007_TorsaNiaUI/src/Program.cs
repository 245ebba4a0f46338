using Blazored.LocalStorage;
using Blazored.Modal;
using DevExpress.Blazor;
using DevExpress.Blazor.Configuration;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using TorsaNia.Shared;
using TorsaNia.UI;
using TorsaNia.UI.Code.Controls.Grids.CyvirenDropDownGrid;
using TorsaNia.UI.Code.Controls.PatientBar;
using TorsaNia.UI.Code.Data.Accounts;
using TorsaNia.UI.Code.Data.Addresses;
using TorsaNia.UI.Code.Data.Documents;
using TorsaNia.UI.Code.Data.Encounters;
using TorsaNia.UI.Code.Data.Facilities;
using TorsaNia.UI.Code.Data.Files;
using TorsaNia.UI.Code.Data.Implants;
using TorsaNia.UI.Code.Data.Insurances;
using TorsaNia.UI.Code.Data.Interoperability;
using TorsaNia.UI.Code.Data.Labs;
using TorsaNia.UI.Code.Data.LocalCitizenHash;
using TorsaNia.UI.Code.Data.Medications;
using TorsaNia.UI.Code.Data.Operations;
using TorsaNia.UI.Code.Data.Patients;
using TorsaNia.UI.Code.Data.Prefs;
using TorsaNia.UI.Code.Data.Providers;
using TorsaNia.UI.Code.Data.Rpts;
using TorsaNia.UI.Code.Data.SignUpSheets;
using TorsaNia.UI.Code.Data.Vitals;
using TorsaNia.UI.Code.Interop;
using TorsaNia.UI.Code.LocalStorage;
using TorsaNia.UI.Code.Settings;
using TorsaNia.UI.Code.Util;
using TorsaNia.UI.Forms;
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
            builder.Services.AddTransient<ITokenRepo, TokenRepo>();
            builder.Services.AddTransient<IUserSvc, UserSvc>();
            builder.Services.AddSingleton<ISettingsSvc, SettingsSvc>();
            builder.Services.AddTransient<AuthenticationMsgHelper>();

            builder.Services.AddScoped<IScreenInfoSvc, ScreenInfoSvc>();
            builder.Services.AddScoped<IPBDisplay, PBDisplay>();
            builder.Services.AddTransient<IMessageBoxSvc, MessageBoxSvc>();
            builder.Services.AddScoped<DownloadBlobSvc>();
            builder.Services.AddSingleton<MobileDeviceDetectionSvc>();
            builder.Services.AddScoped<PagedGridHelper>();
            builder.Services.AddScoped<IPageTitleSvc, PageTitleSvc>();

            builder.Services.AddBlob();
            builder.Services.AddDxImageEditor();
            builder.Services.AddBlazoredLocalStorage();
            builder.Services.AddBlazoredModalServices();
            builder.Services.AddScoped<IDropDownGridService, DropDownGridService>();

            // Each AddHttpClient<T> call registers T as transient with its own client named after
            // the type. The handler lifetime is how long a pooled message handler is reused before
            // it is rebuilt. Five minutes means the handler is recycled; InfiniteTimeSpan means it
            // never is.
            builder.Services.AddHttpClient<AccountRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<AddressRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<AllergiesSocialRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<ApptTypeRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<AuthRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<ChartRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<ConfigRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<DocTypeRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<EncounterAdmRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<EncounterRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<EncounterWarningRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<EventRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<FacilityRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<FileRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<FindListRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<GenSettingsRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<ImmunizationRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<ImplantRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<IndicatorRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<InsuranceRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<InteropRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<LabDefRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<LabReqRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<LocalCitizenHashRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<MedAdminRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<MedFillRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<MedReqRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<OpReportRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<PatientRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<PatPhotoRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<PatAlertRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<PayorRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<PermissionsRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<PreferredPharmacyRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<ProcedureRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<ProcAdmin3Repo>()
                 .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<ProviderRepo>()
                .SetHandlerLifetime(Timeout.InfiniteTimeSpan);

            builder.Services.AddHttpClient<PhoneTypeRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<RouteRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<RoutingRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<SecurityTplMenuRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<SignUpSheetRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            // The handler is kept for 30 minutes here, not the 5 used elsewhere.
            builder.Services.AddHttpClient<StateCodeRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(30));

            builder.Services.AddHttpClient<UnitOfMeasureRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            builder.Services.AddHttpClient<UserRepo>()
                .SetHandlerLifetime(TimeSpan.FromMinutes(5));

            // This replaces the default authentication state provider. AddAuthorizationCore adds
            // the policy services that AuthorizeView and [Authorize] need.
            builder.Services.AddScoped<AuthenticationStateProvider, IdAuthenticationStateProvider>();
            builder.Services.AddAuthorizationCore();

            // One AppState instance is shared by every component and service.
            builder.Services.AddSingleton<AppState>();

            builder.Services.AddIOTOptions().ParseOptions();
            // The cache lives in browser memory for this tab and is lost on reload.
            builder.Services.AddMemoryCache();

            builder.Services.AddTransient<DateTimeSvc>();
            builder.Services.AddScoped<IUserPasswordSvc, UserPasswordSvc>();
            builder.Services.AddScoped<OpenPowerChartSvc>();
            builder.Services.AddScoped<PAPRestBaseSvc>();
            builder.Services.AddScoped<IPatBarManager, PatBarManager>();
            builder.Services.AddScoped<IdLogSvc>();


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
