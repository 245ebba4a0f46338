/*
 * Exercises the counselor client-list endpoints. A patient is linked to the signed-in user through
 * api/DravivelUserPatient, found by last name in the api/clientlist search, edited, read back and
 * deleted. A restricted patient linked directly through the entity factory is listed with
 * canAccess false and its link is refused. A search that leaves out the user id fails validation
 * with 400 naming that property.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The client list: a counselor's clients searched, added, edited and removed.</summary>
    public class ClientListTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets a fresh tag; patients are
        /// given it as their last name, which is how their rows are picked out of a shared list.
        /// </summary>
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Client_IsAddedListedEditedAndRemoved()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                // The link is made for the host's own signed-in user, so the search for that user
                // must return it.
                int userId = api.User.DravivelUserId.Value;
                var (status, body) = api.Post("api/DravivelUserPatient", new { DravivelUserId = userId, PatientId = patient.PatientId, Active = true, ClientStatusId = 1, Note = "first" });
                Assert.Equal(HttpStatusCode.OK, status);
                int id = (int)body["dravivelUserPatientId"];

                // The search is posted again on every call and must return exactly one row with
                // the tag as last name; Single fails if the link is missing or listed twice.
                JToken Listed() => api.Post("api/clientlist", new { DravivelUserId = userId, Active = true }).Body.Single(c => (string)c["lastName"] == tag);
                // One array comparison checks the link id, the status text for ClientStatusId 1,
                // the note and the access flag together.
                Assert.Equal(new object[] { id, "Active", "first", true }, new object[] { (int)Listed()["dravivelUserPatientId"], (string)Listed()["status"], (string)Listed()["note"], (bool)Listed()["canAccess"] });

                body["note"] = "second";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/DravivelUserPatient", body).Status);
                // The edit is read back by id, not through the list, so it is the stored note that
                // is checked.
                Assert.Equal("second", (string)api.Get("api/DravivelUserPatient/" + id).Body["note"]);

                Assert.Equal(HttpStatusCode.OK, api.Delete("api/DravivelUserPatient/" + id).Status);
                // After the delete, the row is absent even from a search with no Active filter.
                Assert.DoesNotContain(api.Post("api/clientlist", new { DravivelUserId = userId }).Body, c => (string)c["lastName"] == tag);
            }
        }

        [Fact]
        public void RestrictedClient_IsListedWithoutAccessAndRefused_ToAUserWithoutRestrictedAccess()
        {
            PatientBLL patient = TestData.Patient(tag, restricted: true);
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                int userId = api.User.DravivelUserId.Value;
                // The link goes in through the entity factory, not the API, so only the listing
                // and reading of a restricted client are under test here.
                var link = TestData.Factory.Create<SelveMex.Common.BLL.ClientList.DravivelUserPatientBLL>();
                link.DravivelUserId = userId;
                link.PatientId = patient.PatientId;
                link.Active = true;
                link.Save();

                // Single requires this user's list to hold just the one link.
                JToken row = api.Post("api/clientlist", new { DravivelUserId = userId }).Body.Single();
                Assert.False((bool)row["canAccess"]);
                // The row is listed, but reading the link itself is forbidden to this user.
                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/DravivelUserPatient/" + link.DravivelUserPatientId).Status);
            }
        }

        [Fact]
        public void Search_WithoutItsUser_Is400NamingTheProperty()
        {
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/clientlist", new { Active = true });

                Assert.Equal(HttpStatusCode.BadRequest, status);
                // The property is named camel-cased, like the keys of the JSON bodies.
                Assert.Equal("dravivelUserId", (string)body["propertyErrors"].Single()["propertyName"]);
            }
        }
    }
}
