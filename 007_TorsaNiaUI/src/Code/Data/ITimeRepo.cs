/*
 * Fetches the server's current time, wrapped in a repo result; options are optional.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data;

public interface ITimeRepo
{
    Task<RepoServiceResult<SingleValueResponse<DateTime>>> GetServerTime(RepoOptions options = null);
}
