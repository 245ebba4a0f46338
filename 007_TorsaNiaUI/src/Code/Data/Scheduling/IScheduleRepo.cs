/*
 * Declares schedule access on the paged entity base. It adds a Get that takes the search arguments
 * with repo options and returns a plain list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Scheduling;

public interface IScheduleRepo : IPagedEntityRepoBase<ScheduleModel, ScheduleSearchArgsModel>
{
    Task<RepoServiceResult<List<ScheduleModel>>> Get(ScheduleSearchArgsModel searchArgs, RepoOptions options);
}
