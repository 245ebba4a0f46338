/*
 * Repository contract for SnippetModel, paged and searched with SnippetSearchArgsModel.
 */
namespace TorsaNia.UI.Code.Data.Snippet;

public interface ISnippetRepo : IPagedEntityRepoBase<SnippetModel, SnippetSearchArgsModel>
{
}
