/*
 * Undo-bump request for AppointmentRepo.UndoBump, declaring only an empty constructor.
 */
using TorsaNia.Shared.Models;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptUndoBumpModel : ApptUndoBumpModelBase
{
    public ApptUndoBumpModel()
    {
    }
}
