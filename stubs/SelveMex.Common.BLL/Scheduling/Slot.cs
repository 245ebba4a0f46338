// Stand-in for the framework's schedule slots (a day's 288 five-minute slots, kept in SLOT_STORAGE as
// "slot type,appointment type,book count;" each) and the service listing the schedulable users and
// resources (USER_RESOURCE_DIV_ACCESS_VIEW).
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;

namespace SelveMex.Common.BLL.Scheduling
{
    /// <summary>Minutes 5n to 5n+4 of a day: what may be booked there, and how many are.</summary>
    public class Slot
    {
        public const int SlotsPerDay = 288;

        public int SlotNumber { get; set; }

        public int? SlotTypeID { get; set; }

        public int? AppointmentTypeID { get; set; }

        public int BookCount { get; set; }
    }

    public partial class ScheduleBLL
    {
        private List<Slot> slots;

        /// <summary>The day's slots, read from SlotStorage; changes are kept when the schedule is saved.</summary>
        public List<Slot> Slots => slots ?? (slots = ReadSlots());

        private List<Slot> ReadSlots()
        {
            string[] stored = SlotStorage == null ? new string[0] : Encoding.UTF8.GetString(SlotStorage).Split(';');
            return Enumerable.Range(0, Slot.SlotsPerDay).Select(n =>
            {
                string[] parts = n < stored.Length ? stored[n].Split(',') : new string[0];
                return new Slot
                {
                    SlotNumber = n,
                    SlotTypeID = parts.Length > 0 && parts[0].Length > 0 ? int.Parse(parts[0]) : (int?)null,
                    AppointmentTypeID = parts.Length > 1 && parts[1].Length > 0 ? int.Parse(parts[1]) : (int?)null,
                    BookCount = parts.Length > 2 && parts[2].Length > 0 ? int.Parse(parts[2]) : 0
                };
            }).ToList();
        }

        protected override void OnSaving(TransBLL trans)
        {
            base.OnSaving(trans);
            if (slots != null)
                SlotStorage = Encoding.UTF8.GetBytes(string.Join(";", slots.OrderBy(s => s.SlotNumber)
                    .Select(s => s.SlotTypeID + "," + s.AppointmentTypeID + "," + s.BookCount)));
        }
    }

    public class UserResourceDivAccessViewSvc
    {
        private readonly IEntityFinder finder;

        public UserResourceDivAccessViewSvc(IEntityFinder finder)
        {
            this.finder = finder;
        }

        /// <summary>The active, schedulable users and resources of the divisions the user works in, by name.</summary>
        public List<UserResourceDivAccessView> GetActiveUserResourceViews(DravivelUserBLL user)
        {
            List<object> divisions = user.GetUserDivisionIds().Cast<object>().ToList();
            if (user.DivisionId.HasValue)
                divisions.Add(user.DivisionId.Value);
            if (divisions.Count == 0)
                return new List<UserResourceDivAccessView>();
            return finder.Search<UserResourceDivAccessView>("DISPLAY_NAME",
                    new Predicate("DIVISION_ID", Operator.In, divisions.Distinct().ToArray()))
                .Where(v => v.Active != false && v.Schedulable != false).ToList();
        }

        /// <summary>The user's row in the division, or null.</summary>
        public UserResourceDivAccessView GetByUser(int dravivelUserId, int divisionId) =>
            finder.Search<UserResourceDivAccessView>("",
                new Predicate("USER_ACCOUNT_ID", Operator.Equal, dravivelUserId),
                new Predicate("IS_USER", Operator.Equal, true),
                new Predicate("DIVISION_ID", Operator.Equal, divisionId)).FirstOrDefault();
    }
}
