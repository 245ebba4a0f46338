/*
 * Result of AppointmentRepo.ChangeRecurrence; the class body holds only a public parameterless
 * constructor.
 */
using TorsaNia.Shared.Models;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptChangeRecurrenceResultModel : ApptChangeRecurrenceResultModelBase
{
    public ApptChangeRecurrenceResultModel()
    {
    }
}
