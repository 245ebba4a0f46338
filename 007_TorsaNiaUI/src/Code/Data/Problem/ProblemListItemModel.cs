/*
 * Concrete problem list item with an empty constructor; everything else comes from its base.
 */
namespace TorsaNia.UI.Code.Data.Problem;

public class ProblemListItemModel : ProblemListItemModelBase
{
  public ProblemListItemModel()
  {
    
  }
}
