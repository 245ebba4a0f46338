/*
 * Specializes the shared patient workplace list state for GuarantorModel items, adding no members.
 */
using TorsaNia.UI.Code.Data.Guarantor;

namespace TorsaNia.UI.Code.PatientWorkPlace
{
    public class GuarantorListState : PatientWPListStateBase<GuarantorModel>
    {

    }
}
