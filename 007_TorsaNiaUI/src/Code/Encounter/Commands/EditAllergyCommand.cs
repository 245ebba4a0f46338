/*
 * Carries the id of the allergy to edit; the constructor sets it and nothing outside can change
 * it.
 */
using TorsaNia.UI.Code.Commands;
using TorsaNia.UI.Code.Data.Allergy;

namespace TorsaNia.UI.Code.Encounter.Commands;

public class EditAllergyCommand : CommandBase
{
    public EditAllergyCommand( int allergyId)
    {
        AllergyId = allergyId;
    }
    public int AllergyId { get; private set; }

}
