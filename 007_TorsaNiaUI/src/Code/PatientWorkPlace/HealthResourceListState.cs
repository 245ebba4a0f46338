/*
 * Specializes the shared patient workplace list state for EncounterPatientHealthViewModel items,
 * adding no members.
 */
using TorsaNia.UI.Code.Data.Encounter.PatientHealth;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class HealthResourceListState : PatientWPListStateBase<EncounterPatientHealthViewModel>
    {
    }
}
