/*
 * Division-level reason-for-appointment record read and saved by DivisionReasonForApptRepo.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public class DivisionReasonForApptModel : DivisionReasonForApptModelBase
{
    public DivisionReasonForApptModel()
    {
    }
}
