namespace TorsaNia.UI.Code.Data.Problem
{
  /// <summary>
  /// Folder in the problem list tree; all members come from the base.
  /// </summary>
  public class ProblemListFolderModel : ProblemListFolderModelBase
  {
  }
}
