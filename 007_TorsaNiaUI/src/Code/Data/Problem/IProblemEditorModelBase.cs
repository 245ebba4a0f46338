/*
 * Gives problem editor models a shared shape: a nullable id and the problem list folder they
 * belong to.
 */
namespace TorsaNia.UI.Code.Data.Problem;

public interface IProblemEditorModelBase
{
    int? Id { get; }
    ProblemListFolderType FolderType { get; }
}
