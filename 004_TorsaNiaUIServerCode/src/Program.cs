using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using TorsaNia.UI.Server.Code.API;
using TorsaNia.UI.Server.Code.Options;

namespace TorsaNia.UI.Server
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Kestrel takes its address and certificate from the "Kestrel" section of
            // appsettings.json.
            var builder = WebApplication.CreateBuilder(args);
            // The UI's files are served from its build output, in every environment.
            builder.WebHost.UseStaticWebAssets();
            var options = builder.Configuration.GetSection(nameof(PAOptions)).Get<PAOptions>();
            var contentRoot = builder.Environment.ContentRootPath;

            builder.Services.AddSingleton(options);
            builder.Services.AddControllersWithViews();
            builder.Services.AddHttpClient<IApiClientHelper, ApiClientHelper>()
                .ConfigurePrimaryHttpMessageHandler(() => new HttpClientHandler
                {
                    // The Web API's certificate is self-signed: besides what the system trusts,
                    // only that certificate file is trusted.
                    ServerCertificateCustomValidationCallback = (_, cert, _, errors) =>
                        errors == SslPolicyErrors.None || cert.RawData.SequenceEqual(
                            X509CertificateLoader.LoadCertificateFromFile(Path.Combine(contentRoot, options.TorsaNiaWebCertificate)).RawData)
                });

            var app = builder.Build();

            // The UI's WebAssembly build, with its index page for every other address.
            app.UseBlazorFrameworkFiles();
            app.UseStaticFiles();
            app.UseRouting();
            app.MapControllerRoute("default", "{controller}/{action}");
            app.MapFallbackToFile("index.html");

            app.Run();
        }
    }
}
