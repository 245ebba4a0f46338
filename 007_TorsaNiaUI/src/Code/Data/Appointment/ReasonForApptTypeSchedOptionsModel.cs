/*
 * Scheduling options for a reason and appointment type; adds nothing to its base class.
 */
namespace TorsaNia.UI.Code.Data.Appointment
{
    public class ReasonForApptTypeSchedOptionsModel : ReasonForApptTypeSchedOptionsModelBase
    {
    }
}
