/*
 * ReorderDiagModel declares a parameterless constructor and nothing else.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public class ReorderDiagModel : ReorderDiagModelBase
{
    public ReorderDiagModel()
    {
    }
}
