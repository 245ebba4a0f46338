/*
 * Holds a settable service endpoint string, which starts null.
 */
namespace TorsaNia.UI.Code.Data
{
    public class RepoBase
    {
        public string ServiceEndpoint { get; set; }

    }
}
