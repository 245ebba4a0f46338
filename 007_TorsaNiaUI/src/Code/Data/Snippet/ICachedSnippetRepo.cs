/*
 * Declares cached snippet reads by search arguments, with a synchronous Clear keyed by snippet
 * type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.Snippet;

public interface ICachedSnippetRepo
{
    Task<RepoServiceResult<List<SnippetModel>>> Get(SnippetSearchArgsModel searchArgs);
    void Clear(SnippetType snippetType);
}
