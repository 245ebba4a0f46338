/*
 * Specializes the shared patient workplace list state for PatientLogFinderViewModel items, adding
 * no members.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class LogListState : PatientWPListStateBase<PatientLogFinderViewModel>
    {

    }
}
