/*
 * Finder view model that exposes AllergyType as its enum description text, shown under the label
 * Allergy Type.
 */
using TorsaNia.UI.Code.Util;
using System.ComponentModel;

namespace TorsaNia.UI.Code.Data.Allergy;

public class AllergyFinderViewModel : AllergyFinderViewModelBase
{
    [DisplayName("Allergy Type")]
    public string AllergyTypeText
    {
        get
        {
            return AllergyType.GetEnumDescription();
        }
    }
}
