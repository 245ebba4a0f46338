/*
 * Undo-cancel request sent by AppointmentRepo.UndoCancel, adding only an empty constructor.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptUndoCancelModel : ApptUndoCancelModelBase
{
    public ApptUndoCancelModel()
    {
    }
}
