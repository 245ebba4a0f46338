/*
 * Per-call options; ErrorHandlerOptions starts as a fresh instance, so nested flags can be set
 * directly.
 */
namespace TorsaNia.UI.Code.Data
{
    public class RepoOptions
    {
        public RepoOptions()
        {
        }


        public bool SkipNotification { get; set; }
        public RepoErrorHandlerOptions ErrorHandlerOptions { get; set; } = new RepoErrorHandlerOptions();
    }
}
