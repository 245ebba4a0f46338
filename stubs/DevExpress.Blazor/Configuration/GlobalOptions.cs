// Stand-in for DevExpress.Blazor.Configuration: the global options Program sets.
namespace DevExpress.Blazor.Configuration
{
    public class GlobalOptions
    {
        public BootstrapVersion BootstrapVersion { get; set; }
        public SizeMode SizeMode { get; set; } = SizeMode.Medium;
    }
}
