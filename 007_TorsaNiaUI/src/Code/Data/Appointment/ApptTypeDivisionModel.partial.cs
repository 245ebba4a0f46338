/*
 * Per-division appointment type record that AppointmentTypeRepo lists, saves and deletes.
 */
namespace TorsaNia.UI.Code.Data.Appointment;

public class ApptTypeDivisionModel : ApptTypeDivisionModelBase
{
    public ApptTypeDivisionModel()
    {
    }
}
