/*
 * Drives the Guarantor and PlanFinderView endpoints through WebApiHost. The patients and plans
 * come from TestData and are named with a per-test tag, so lists and searches return only this
 * test's rows. The guarantor test takes one record through create, hasAny, update, listing and
 * delete, and sends the posted response body back as the update. The other tests check three
 * things: a 403 for a restricted patient, a 400 that names the missing property, and how
 * ShowSecondaryPlans narrows the plan finder.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Financial;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>A patient's guarantors and the plan finder.</summary>
    public class GuarantorTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Guarantor_IsSavedListedEditedAndDeleted()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/Guarantor", new { PatientId = patient.PatientId, LastName = tag, FirstName = "Gus", Relationship = (int)Relationship.Parent });
                Assert.Equal(HttpStatusCode.OK, status);
                int id = (int)body["guarantorId"];
                // hasAny answers with an object whose value field holds the flag.
                Assert.True((bool)api.Get("api/Guarantor/hasAny/" + patient.PatientId).Body["value"]);

                // The saved body still holds its id and changes only one field, so the PUT updates
                // the same guarantor.
                body["city"] = "Springfield";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/Guarantor", body).Status);
                // Single() also proves that the update did not add a second guarantor.
                var listed = api.Get("api/Guarantor/forPatient/" + patient.PatientId).Body.Single();
                Assert.Equal(new object[] { id, "Springfield", (int)Relationship.Parent }, new object[] { (int)listed["guarantorId"], (string)listed["city"], (int)listed["relationship"] });

                Assert.Equal(HttpStatusCode.OK, api.Delete("api/Guarantor/" + id).Status);
                // After the delete, hasAny turns false, so this was the patient's only guarantor.
                Assert.False((bool)api.Get("api/Guarantor/hasAny/" + patient.PatientId).Body["value"]);
            }
        }

        [Fact]
        public void Guarantors_OfARestrictedPatient_AreRefusedToAUserWithoutRestrictedAccess()
        {
            PatientBLL patient = TestData.Patient(tag, restricted: true);
            TestData.User(tag);
            // Both requests below go through a host built with the new user's tag, and both the
            // read and the write are expected to be refused with 403.
            using (var api = new WebApiHost(tag))
            {
                Assert.Equal(HttpStatusCode.Forbidden, api.Get("api/Guarantor/forPatient/" + patient.PatientId).Status);
                Assert.Equal(HttpStatusCode.Forbidden, api.Post("api/Guarantor", new { PatientId = patient.PatientId, LastName = tag, Relationship = 0 }).Status);
            }
        }

        [Fact]
        public void Guarantor_WithoutALastName_Is400NamingTheProperty()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/Guarantor", new { PatientId = patient.PatientId, Relationship = 0 });

                Assert.Equal(HttpStatusCode.BadRequest, status);
                // The property name comes back camel-cased, like the JSON field names read
                // elsewhere.
                Assert.Equal("lastName", (string)body["propertyErrors"].Single()["propertyName"]);
            }
        }

        [Fact]
        public void PlanFinder_FindsPlansByName_AndSecondaryOnesWhenAskedFor()
        {
            // Saves an active student-health plan with the given name and secondary flag; it uses
            // fee schedule 1 and turns the other flags off.
            PlanBLL Plan(string name, bool secondary)
            {
                PlanBLL p = TestData.Factory.Create<PlanBLL>();
                p.Name = name;
                p.PlanType = PlanType.StudentHealthPlan;
                p.Active = true;
                p.FeeScheduleId = 1;
                p.UsePatEligPlan = false;
                p.AutoBursar = false;
                p.SubmitClaims = false;
                p.Secondary = secondary;
                p.Save();
                return p;
            }
            Plan(tag + " primary", false);
            Plan(tag + " secondary", true);
            using (var api = new WebApiHost())
            {
                // Joins, in API order, the names the finder returns for the tag plus any extra
                // query string.
                string Names(string query) => string.Join(",", api.Get("api/PlanFinderView?Name=" + tag + query).Body.Select(p => (string)p["name"]));

                // Without ShowSecondaryPlans, both plans come back, primary first.
                Assert.Equal(tag + " primary," + tag + " secondary", Names(""));
                // Set to true, the flag returns only the secondary plan, so it narrows the list to
                // secondary plans instead of adding them.
                Assert.Equal(tag + " secondary", Names("&ShowSecondaryPlans=true"));
            }
        }
    }
}
