/*
 * Snippet model with no members beyond its base class.
 */
namespace TorsaNia.UI.Code.Data.Snippet;

public class SnippetModel : SnippetModelBase
{
}
