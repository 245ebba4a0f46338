/*
 * Creates a sport and a season named with a per-test tag, posts two exposures for them through the
 * web API, and reads one back by id. It then checks the exposure finder's date filter and its
 * display texts. Because the finder is queried by this sport's id, it sees only these two
 * exposures.
 */
using System;
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Lookup;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Exposures of a sport: saved, and found by the exposure finder between two dates.</summary>
    public class ExposureTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Exposure_IsSavedAndFoundBetweenDates()
        {
            SportBLL sport = TestData.Factory.Create<SportBLL>();
            sport.Name = tag;
            sport.Active = true;
            sport.Save();
            SportSeasonBLL season = TestData.Factory.Create<SportSeasonBLL>();
            season.Name = tag;
            season.Active = true;
            season.Save();
            using (var api = new WebApiHost())
            {
                // Builds the request body for one exposure on the given date; the date is the only
                // field that differs between the two posts.
                object Exposure(DateTime date) => new { EventDate = date, SportId = sport.SportId, SportSeasonId = season.SportSeasonId, Active = true,
                    EventType = (int)DranelixEventTypeCode.One, EventOrder = (int)DranelixEventOrder.Two, NumberAthletes = 11 };
                var (status, body) = api.Post("api/Exposure", Exposure(new DateTime(2024, 3, 5)));
                Assert.Equal(HttpStatusCode.OK, status);
                // This exposure falls after the finder's To bound below, so Single() there proves
                // that it is filtered out.
                api.Post("api/Exposure", Exposure(new DateTime(2024, 4, 1)));
                Assert.Equal(11, (int)api.Get("api/Exposure/" + (int)body["exposureId"]).Body["numberAthletes"]);

                // The range ends on the first exposure's own day and that exposure is found, so
                // the To bound includes its whole day.
                var found = api.Get("api/ExposureFinderView?SportId=" + sport.SportId + "&From=2024-03-01&To=2024-03-05").Body.Single();
                Assert.Equal(new[] { tag, tag, "Competition (Game)", "Second" },
                    new[] { (string)found["sportName"], (string)found["seasonText"], (string)found["eventTypeText"], (string)found["eventOrderText"] });
                // With no From and To, the finder answers 400.
                Assert.Equal(HttpStatusCode.BadRequest, api.Get("api/ExposureFinderView?SportId=" + sport.SportId).Status);
            }
        }
    }
}
