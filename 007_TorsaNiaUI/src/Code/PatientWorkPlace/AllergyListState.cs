/*
 * Specializes the shared patient workplace list state for PatientAllergyModel items, adding no
 * members.
 */
using TorsaNia.UI.Code.Data.Allergy;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class AllergyListState : PatientWPListStateBase<PatientAllergyModel>
    {
    }
}
