/*
 * Returns a single VitalRangeModel; the call takes no arguments.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public interface IVitalRangeRepo
{
    Task<RepoServiceResult<VitalRangeModel>> GetRanges();
}
