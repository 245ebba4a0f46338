/*
 * Concrete appointment scheduling result type that adds no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Scheduling
{
    public class AppointmentSchedulingResultModel : AppointmentSchedulingResultModelBase
    {
        public AppointmentSchedulingResultModel() : base()
        {
        }
    }
}
