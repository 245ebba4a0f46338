/*
 * Drives the lock manager over canned Web API answers. The list loads from lockview, and a row's
 * link releases that lock. ScreenTestContext's dialog service answers the confirmation Yes, so the
 * release goes ahead.
 */
using Bunit;
using TorsaNia.UI.Pages.Admin.Locks;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>Locks: the lock manager lists the held locks and releases one once confirmed.</summary>
    public class LockListTests : ScreenTestContext
    {
        [Fact]
        public void ListsTheLocksAndDeletesOneOnceConfirmed()
        {
            Api.Answer("lockview/7", "{}");
            Api.Answer("lockview", """
                [ { "logicalLockId": 7, "lockType": 1, "identifyingKey": 42, "create_User": "admin" },
                  { "logicalLockId": 8, "lockType": 1, "identifyingKey": 43, "create_User": "nurse" } ]
                """);

            var locks = Render<LockList>();
            locks.WaitForAssertion(() => Assert.Equal(2, locks.FindAll("tbody tr").Count));
            Assert.Contains("nurse", locks.Markup);

            // Row 0 is the admin's lock with id 7, so releasing it must ask lockview/7 and leave
            // only the nurse's row.
            locks.FindAll("tbody tr")[0].QuerySelector("a").Click();

            locks.WaitForAssertion(() => Assert.Single(locks.FindAll("tbody tr")));
            Assert.Contains("lockview/7", Api.Asked);
            Assert.DoesNotContain("admin", locks.Find("tbody").TextContent);
        }

        [Fact]
        public void SaysSoWhenNoLockIsHeld()
        {
            // An empty array means no row exists, so the screen shows its empty text instead of a
            // table body.
            Api.Answer("lockview", "[]");

            var locks = Render<LockList>();

            locks.WaitForAssertion(() => Assert.Contains("No Locks", locks.Markup));
        }
    }
}
