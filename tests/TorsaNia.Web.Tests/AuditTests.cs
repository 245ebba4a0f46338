/*
 * Checks through the Web API that a guarantor created and then edited leaves field-level change
 * rows readable from the audit endpoint, newest first, each labelled with its patient's name. It
 * also checks that a second host, built with the tag, is refused that endpoint.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Audit: the changes of a record, named with their patient, for administrators.</summary>
    public class AuditTests
    {
        [Fact]
        public void ChangesOfARecord_AreListedNewestFirst_ForAdministratorsOnly()
        {
            string tag = TestData.Tag();
            PatientBLL patient = TestData.Patient(tag);
            TestData.User(tag);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/Guarantor", new { PatientId = patient.PatientId, LastName = tag, Relationship = 0 });
                Assert.Equal(HttpStatusCode.OK, status);
                // Only the city changes after the create, so its change must be the newest row.
                body["city"] = "Springfield";
                api.Put("api/Guarantor", body);

                var changes = api.Get("api/audit/Guarantor/" + (int)body["guarantorId"] + "/data").Body;
                Assert.Equal("CITY", (string)changes.First()["fieldName"]);
                Assert.Equal("Springfield", (string)changes.First()["newValue"]);
                // The create's own entries come after the city change, among them the last name
                // set to the tag.
                Assert.Contains(changes, c => (string)c["fieldName"] == "LAST_NAME" && (string)c["newValue"] == tag);
                // Every row names the patient as last name, comma, first name.
                Assert.All(changes, c => Assert.Equal(tag + ", Pat", (string)c["patientName"]));
            }
            using (var other = new WebApiHost(tag))
                Assert.Equal(HttpStatusCode.Forbidden, other.Get("api/audit/Guarantor/" + patient.PatientId + "/data").Status);
        }
    }
}
