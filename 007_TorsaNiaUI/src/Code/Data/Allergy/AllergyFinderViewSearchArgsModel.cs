/*
 * Validate passes only when Description has more than two characters; a null Description fails.
 */
namespace TorsaNia.UI.Code.Data.Allergy;

public class AllergyFinderViewSearchArgsModel : AllergyFinderViewSearchArgsModelBase
{
    public bool Validate()
    {
        return Description?.Length > 2;
    }
}
