/*
 * Specializes the shared patient workplace list state for PatientAddressModel items, adding no
 * members.
 */
using TorsaNia.UI.Code.Data.Patient;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class AddressListState : PatientWPListStateBase<PatientAddressModel>
    {
    }
}
