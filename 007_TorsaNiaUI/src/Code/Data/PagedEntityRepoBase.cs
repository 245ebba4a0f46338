/*
 * Adds a search-style Get to the entity repository. The search arguments of type S go with
 * ServiceEndpoint to repoUtil, and the reply is a list of T wrapped in a RepoServiceResult.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data
{
    [SuppressMessage("ReSharper", "UnusedTypeParameter", Justification = "S is used in subclasses")]
    public class PagedEntityRepoBase<T, S> : EntityRepoBase<T>, IPagedEntityRepoBase<T, S>
        where T : EntityModelBase
        where S : ModelBase
    {
        public PagedEntityRepoBase(RepoUtil repoUtil) : base(repoUtil)
        {
        }

        public Task<RepoServiceResult<List<T>>> Get(S searchArgs)
        {
            return repoUtil.Get<List<T>, S>(ServiceEndpoint, searchArgs);
        }
    }

}
