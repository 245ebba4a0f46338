/*
 * Pairs the selected allergy tab with separate list states for active and inactive allergies, each
 * created up front.
 */
using TorsaNia.UI.Code.Data.Allergy;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class AllergyListTabPageState
    {
        // Properties

        public AllergyListTabs ActiveTab { get; set; }

        public AllergyListState ActiveAllergyState { get; set; } = new();

        public AllergyListState InactiveAllergyState { get; set; } = new();
    }
}
