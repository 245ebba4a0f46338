/*
 * Specializes the shared patient workplace list state for PatientImageViewModel items, adding no
 * members.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class ImageListState : PatientWPListStateBase<PatientImageViewModel>
    {
    }
}
