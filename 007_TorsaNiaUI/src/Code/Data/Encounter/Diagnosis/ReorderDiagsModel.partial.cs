/*
 * Declares only an empty constructor over ReorderDiagsModelBase.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Diagnosis;

public class ReorderDiagsModel : ReorderDiagsModelBase
{
    public ReorderDiagsModel()
    {
    }
}
