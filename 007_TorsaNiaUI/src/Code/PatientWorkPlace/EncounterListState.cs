/*
 * Specializes the shared patient workplace list state for EncounterFinderViewModel items, adding
 * no members.
 */
using TorsaNia.UI.Code.Data.Encounter;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class EncounterListState : PatientWPListStateBase<EncounterFinderViewModel>
    {

    }
}
