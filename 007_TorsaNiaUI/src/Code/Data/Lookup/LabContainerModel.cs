
/*
 * Subclasses LabContainerModelBase, adding only an explicit public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class LabContainerModel : LabContainerModelBase
{
    public LabContainerModel() { }
}
