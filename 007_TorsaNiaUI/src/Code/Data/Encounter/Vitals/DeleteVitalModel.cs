/*
 * Adds nothing to DeleteVitalModelBase except a public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Encounter.Vitals;

public class DeleteVitalModel : DeleteVitalModelBase
{
    public DeleteVitalModel() { }
}
