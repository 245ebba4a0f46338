
/*
 * Subclasses OutsidePharmacyFinderSearchArgsModelBase, adding only an explicit public
 * parameterless constructor.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class OutsidePharmacyFinderSearchArgsModel : OutsidePharmacyFinderSearchArgsModelBase
{
    public OutsidePharmacyFinderSearchArgsModel() { }
}
