/*
 * LinkDiagModel adds only an empty constructor to LinkDiagModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public class LinkDiagModel : LinkDiagModelBase
{
    public LinkDiagModel()
    {
    }
}
