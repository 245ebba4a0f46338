/*
 * Adds HasData, which is false only when last, first and group names are all null or empty and no
 * ProviderSpecialtyId is set.
 */
using TorsaNia.UI.Code.Navigation;

namespace TorsaNia.UI.Code.Data.Lookup;

public class OutsideProviderSearchArgsModel : OutsideProviderSearchArgsModelBase
{
    [QueryStringIgnore]
    public bool HasData
    {
        get
        {
            // Setting ProviderSpecialtyId alone, with all three names blank, is enough to make
            // HasData true.
            if (string.IsNullOrEmpty(LastName) &&
                string.IsNullOrEmpty(FirstName) &&
                string.IsNullOrEmpty(GroupName) && 
                ProviderSpecialtyId == null)
            {
                return false;
            }

            return true;
        }
    }
}
