/*
 * Slot data. A slot counts as booked once its book count is above zero.
 */
namespace TorsaNia.UI.Code.Data.Scheduling
{
    public class SlotModel : SlotModelBase
    {
        public bool Booked => BookCount > 0;
        public SlotModel() : base()
        {
        }
    }
}
