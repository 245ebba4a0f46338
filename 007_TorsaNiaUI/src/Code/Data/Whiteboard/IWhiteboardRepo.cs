/*
 * Declares whiteboard reads by search arguments, plus a separate read of unroomed entries.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Whiteboard;

public interface IWhiteboardRepo
{
    /// <summary>
    /// skipActivityNotifier defaults to false, so callers must pass true explicitly to set it.
    /// </summary>
    Task<RepoServiceResult<List<WhiteboardModel>>> Get(WhiteboardSearchArgsModel argsModel,
        bool skipActivityNotifier = false);

    Task<RepoServiceResult<List<WhiteboardModel>>> GetUnroomed();
}
