/*
 * Specializes the shared patient workplace list state for MedicationViewModel items, adding no
 * members.
 */
using TorsaNia.UI.Code.Data.Medication;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class MedicationsTabState : PatientWPListStateBase<MedicationViewModel>
    {
    }
}
