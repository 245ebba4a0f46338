/*
 * Builds report adapters by type, accepting only types derived from BuiltInReportAdapterBase.
 */
using System.Web;

namespace TorsaNia.Web.Report
{
    public interface IReportAdapterFactory
    {
        T Create<T>() where T : BuiltInReportAdapterBase;
        
    }
}
