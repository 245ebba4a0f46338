/*
 * Cancel result type returned by both Cancel overloads in AppointmentRepo; it declares only a
 * constructor.
 */
using TorsaNia.Shared.Models;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptCancelResultModel : ApptCancelResultModelBase
{
    public ApptCancelResultModel()
    {
    }
}
