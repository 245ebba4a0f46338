/*
 * Snippet search args adding nothing to the base class.
 */
namespace TorsaNia.UI.Code.Data.Snippet;

public class SnippetSearchArgsModel : SnippetSearchArgsModelBase
{
}
