using System.Linq;
using System.Net;
using SelveMex.Common.BLL.Lookup;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Job 18, the health resource finder: resources by active flag, and by name or description.</summary>
    public class HealthResourceTests
    {
        private readonly string tag = TestData.Tag();

        private void Resource(string name, string description, bool active)
        {
            HealthResourceBLL r = TestData.Factory.Create<HealthResourceBLL>();
            r.Name = name;
            r.Description = description;
            r.FileName = name + ".pdf";
            r.Contents = new byte[] { 1 };
            r.Restricted = false;
            r.Active = active;
            r.Save();
        }

        [Fact]
        public void Finder_MatchesNameOrDescriptionOfActiveResources_Once()
        {
            Resource(tag + " diet", "eating well", true);
            Resource("sleep", "rest, see " + tag, true);
            Resource(tag + " both", "about " + tag, true);
            Resource(tag + " old", "retired", false);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Get("api/HealthResourceView/" + tag);

                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal(new[] { "sleep", tag + " both", tag + " diet" }, body.Select(r => (string)r["name"]));
                Assert.Contains(api.Get("api/HealthResourceView/false").Body, r => (string)r["name"] == tag + " old");
                Assert.DoesNotContain(api.Get("api/HealthResourceView/true").Body, r => (string)r["name"] == tag + " old");
            }
        }
    }
}
