/*
 * Web appointment div info model read and written by WebApptDivInfoRepo; members come from its
 * base.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class WebAppointmentDivInfoModel : WebAppointmentDivInfoModelBase
{
}
