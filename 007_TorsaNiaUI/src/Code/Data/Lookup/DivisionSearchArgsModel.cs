
namespace TorsaNia.UI.Code.Data.Lookup
{
    /// <summary>
    /// A set of search args used to search for divisions.
    /// </summary>
    public class DivisionSearchArgsModel : DivisionSearchArgsModelBase
    {
    }
}
