
/*
 * Subclasses VitalRangeModelBase, adding only an explicit public parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class VitalRangeModel : VitalRangeModelBase
{
    public VitalRangeModel() { }
}
