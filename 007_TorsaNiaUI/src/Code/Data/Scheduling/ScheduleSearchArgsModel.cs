/*
 * Concrete schedule search arguments type that adds no members of its own.
 */
namespace TorsaNia.UI.Code.Data.Scheduling
{
    public class ScheduleSearchArgsModel : ScheduleSearchArgsModelBase
    {
        public ScheduleSearchArgsModel() : base()
        {
        }
    }
}
