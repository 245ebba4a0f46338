/*
 * Paged snippet repository that only sets the Snippet endpoint for its inherited operations.
 */
namespace TorsaNia.UI.Code.Data.Snippet;

public class SnippetRepo : PagedEntityRepoBase<SnippetModel, SnippetSearchArgsModel>, ISnippetRepo
{
    public SnippetRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        this.ServiceEndpoint = "Snippet";
    }
}
