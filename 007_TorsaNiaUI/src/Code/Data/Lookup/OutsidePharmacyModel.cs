
/*
 * Subclasses OutsidePharmacyModelBase and declares nothing except a public parameterless
 * constructor.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class OutsidePharmacyModel : OutsidePharmacyModelBase
{
    public OutsidePharmacyModel() { }
}
