/*
 * Two-valued outcome of a DUR run: Success or Failure only.
 */
namespace TorsaNia.Common.BLL.FDB
{
    public enum DURRunnerResultType
    {
        Success,
        Failure,
    }
}
