/*
 * Saves health resources whose names or descriptions carry a per-test tag, then queries the
 * HealthResourceView finder and the patient health endpoints through WebApiHost. The first test
 * checks three things: a text search matches either field, lists each match once and leaves
 * inactive resources out. It also checks that the true and false path segments select by the
 * active flag. The second test gives a resource to a patient and reads it back from the encounter
 * view's list.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL.Lookup;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>The health resource finder: resources by active flag, and by name or description; a resource given to a patient.</summary>
    public class HealthResourceTests
    {
        private readonly string tag = TestData.Tag();

        /// <summary>
        /// Saves one unrestricted resource with a one-byte body and a file name built from its
        /// name; only the name, description and active flag vary.
        /// </summary>
        private HealthResourceBLL Resource(string name, string description, bool active)
        {
            HealthResourceBLL r = TestData.Factory.Create<HealthResourceBLL>();
            r.Name = name;
            r.Description = description;
            r.FileName = name + ".pdf";
            r.Contents = new byte[] { 1 };
            r.Restricted = false;
            r.Active = active;
            r.Save();
            return r;
        }

        [Fact]
        public void Finder_MatchesNameOrDescriptionOfActiveResources_Once()
        {
            Resource(tag + " diet", "eating well", true);
            Resource("sleep", "rest, see " + tag, true);
            Resource(tag + " both", "about " + tag, true);
            // This resource is inactive and has the tag in its name, so the text search below must
            // leave it out.
            Resource(tag + " old", "retired", false);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Get("api/HealthResourceView/" + tag);

                Assert.Equal(HttpStatusCode.OK, status);
                // The expected order is sleep first, then the two tag-prefixed names. The "both"
                // resource matches on name and on description, yet it appears only once.
                Assert.Equal(new[] { "sleep", tag + " both", tag + " diet" }, body.Select(r => (string)r["name"]));
                // The false segment lists inactive resources and the true segment lists active
                // ones.
                Assert.Contains(api.Get("api/HealthResourceView/false").Body, r => (string)r["name"] == tag + " old");
                Assert.DoesNotContain(api.Get("api/HealthResourceView/true").Body, r => (string)r["name"] == tag + " old");
            }
        }

        [Fact]
        public void Resource_GivenToThePatientOnTheHealthResourcesTab_IsListed()
        {
            var patient = TestData.Patient(tag);
            HealthResourceBLL resource = Resource(tag + " handout", "given", true);
            using (var api = new WebApiHost())
            {
                // The path carries the patient id, then the resource id; the empty object is the
                // POST body.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/PatientHealth/add/" + patient.PatientId + "/" + resource.HealthResourceId, new { }).Status);

                Assert.Equal(tag + " handout", (string)api.Get("api/EncounterPatientHealthView/list/" + patient.PatientId).Body.Single()["name"]);
            }
        }
    }
}
