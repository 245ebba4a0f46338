/*
 * Holds one medication search hit, which is either a saved favorite or a finder result. Each
 * constructor sets only one of the two properties and leaves the other null, so callers tell the
 * kinds apart by which property is non-null.
 */
using TorsaNia.UI.Code.Data.Encounter.Medications;
using TorsaNia.UI.Code.Data.Medication;

namespace TorsaNia.UI.Pages.Patient.Encounter.Coding;

public class MedSearchResult
{
    public MedSearchResult(MedicationFavoriteModel fav)
    {
        Favorite = fav;
    }

    public MedSearchResult(MedicationFinderViewModel med)
    {
        Medication = med;
    }

    public MedicationFavoriteModel Favorite { get; }
    public MedicationFinderViewModel Medication { get; }
}
