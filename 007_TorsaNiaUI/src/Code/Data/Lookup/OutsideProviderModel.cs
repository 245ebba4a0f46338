
/*
 * Adds DisplayText. It returns the group name when present, otherwise "Last, First", otherwise the
 * last name alone.
 */
namespace TorsaNia.UI.Code.Data.Lookup;

public class OutsideProviderModel : OutsideProviderModelBase
{
    public string DisplayText
    {
        get
        {
            // GroupName wins whenever it is non-empty, even if person names are also filled.
            if (!string.IsNullOrEmpty(GroupName))
            {
                return GroupName;
            }

            if (!string.IsNullOrEmpty(FirstName))
            {
                // With LastName "B" and FirstName "A" this returns "B, A". A null LastName gives
                // ", A".
                return LastName + ", " + FirstName;
            }

            return LastName;
        }
    }
}
