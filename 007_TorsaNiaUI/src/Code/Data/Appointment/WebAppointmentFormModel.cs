/*
 * Web appointment form model read and written by WebApptFormRepo, with all members inherited.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class WebAppointmentFormModel : WebAppointmentFormModelBase
{
}
