using System.Linq;
using System.Net.Http;

namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// A set of search args that are to be sent to the diagnostic code endpoint to search for the list of diagnostic codes.
    /// </summary>
    public class DiagnosticCodeSearchArgsModel : DiagnosticCodeSearchArgsModelBase
    {
    }
}
