/*
 * Specializes the shared patient workplace list state for ImmListItemModel items, adding no
 * members.
 */
using TorsaNia.UI.Code.Data.Immunization;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class ImmunizationListState : PatientWPListStateBase<ImmListItemModel>
    {
    }
}
