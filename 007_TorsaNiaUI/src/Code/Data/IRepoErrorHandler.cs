
/*
 * Handles a repo result; callers may omit options, which default to null.
 */
namespace TorsaNia.UI.Code.Data;

public interface IRepoErrorHandler
{
    void Process(RepoServiceResultBase result, RepoErrorHandlerOptions options = null);
}
