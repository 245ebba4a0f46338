/*
 * One day's schedule split into 5-minute slots, which serves as a scheduling cache item keyed by
 * ScheduleId. NextAvailTime finds the time of the first unbooked slot, of an allowed type, at or
 * after a given time. GetFreeTime gives the percentage of allowed-type slots that are unbooked,
 * for choosing among schedules.
 */
using TorsaNia.UI.Code.Scheduling;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorsaNia.UI.Code.Data.Scheduling
{
    public class ScheduleModel : ScheduleModelBase, ISchedulingCacheItem
    {
        public int? Id => ScheduleId;
        public ScheduleModel() : base()
        {
        }
        public DateTime? NextAvailTime(DateTime relativeTo, List<int> freeSlotTypeIds)
        {
            // Slot numbers count 5-minute steps from midnight, so 09:07 is minute 547 and 547 / 5
            // rounded up gives slot 110.
            int slotNo = 1;
            // Only whole minutes since midnight count; seconds are dropped.
            int minsFromStart = (int)relativeTo.Subtract(relativeTo.Date).TotalMinutes;
            // Any time up to minute 5 starts the search at slot 1.
            if (minsFromStart > 5) slotNo = (minsFromStart + 4) / 5;

            // The first match in list order wins, so the result depends on Slots being in slot
            // order. Each checked slot needs a SlotTypeId, or Value throws.
            SlotModel s = Slots.FirstOrDefault(
                s => !s.Booked
                    && freeSlotTypeIds.Contains(s.SlotTypeId!.Value)
                    && s.SlotNumber >= slotNo);

            if (s == null) 
                return null;

            return DateTimeFromSlotNumber(s.SlotNumber);
        }

        private DateTime DateTimeFromSlotNumber(int slotNumber)
        {
            // Day must have a value. Slot 110 gives 09:10 on that day.
            return Day!.Value.Date.AddMinutes(slotNumber * 5);
        }

        public int GetFreeTime(List<int> freeSlotTypeIds)
        {
            List<SlotModel> freeSlots = Slots.FindAll(s => freeSlotTypeIds.Contains(s.SlotTypeId!.Value));
            // With no allowed-type slots the result is 0.
            if (!freeSlots.Any()) return 0;   //no available slots suggest not available, so a non-recommended scedule

            int bookedSlots = freeSlots.Count(s => s.Booked);
            if (bookedSlots == 0) return 100;   //all slots available are unbooked

            // For example, 3 booked out of 8 is 37.5 percent, which truncates to 37, so the result
            // is 63.
            return 100 - (int)(((float)bookedSlots / freeSlots.Count()) * 100);
        }
    }
}
