/*
 * Result type for AppointmentRepo.UndoCancel, holding nothing beyond a parameterless constructor.
 */
using TorsaNia.Shared.Models;
using TorsaNia.Shared.Models.Common;
using TorsaNia.UI.Code.Util;

namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptUndoCancelResultModel : ApptUndoCancelResultModelBase
{
    public ApptUndoCancelResultModel()
    {
    }
}
