using Bunit;
using TorsaNia.UI.Code.Data.Accommodation;
using TorsaNia.UI.Pages.ImageIndexing;
using Xunit;

namespace TorsaNia.UI.Tests.Screens
{
    /// <summary>
    /// Accommodations: a patient's accommodation applications from the Web API, one
    /// picked for the image being indexed.
    /// </summary>
    public class AccommodationTests : EditScreenTestContext
    {
        [Fact]
        public void ListsThePatientsApplicationsAndHandsOnThePickedOne()
        {
            Api.Answer("AccommodationAppView", """
                [ { "accommodationApplicationId": 21, "assignedTo": "Dr. Lee", "status": "Submitted" },
                  { "accommodationApplicationId": 22, "assignedTo": "Dr. Kim", "status": "Approved" } ]
                """);
            AccommodationAppViewModel picked = null;

            var list = Render<ImageAccommodationAppList>(p => p
                .Add(l => l.PatientId, 5)
                .Add(l => l.SelectedItemChanged, app => picked = app));
            list.WaitForAssertion(() => Assert.Equal(2, list.FindAll("tbody tr").Count));
            Assert.Contains(Sent, s => s.Path.StartsWith("AccommodationAppView?") && s.Path.Contains("PatientId=5"));

            // A late render may replace the rows between finding and clicking: find them again then.
            list.WaitForAssertion(() => list.FindAll("tbody tr").Single(r => r.TextContent.Contains("Dr. Kim")).Click());

            list.WaitForAssertion(() => Assert.Equal(22, picked?.AccommodationApplicationId));
        }
    }
}
