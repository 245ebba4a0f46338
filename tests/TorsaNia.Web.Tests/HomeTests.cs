/*
 * Starts a WebApiHost with no user name given and checks that api/About answers OK with user
 * "admin", role "Administrator" and a non-empty apiVersion. It also checks that api/Config answers
 * OK.
 */
using System.Net;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Home and about: who is signed in, in which role, and the client settings.</summary>
    public class HomeTests
    {
        [Fact]
        public void About_NamesTheSignedInUserAndRole_AndConfigAnswers()
        {
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Get("api/About");

                Assert.Equal(HttpStatusCode.OK, status);
                Assert.Equal(new[] { "admin", "Administrator" }, new[] { (string)body["userName"], (string)body["role"] });
                Assert.False(string.IsNullOrEmpty((string)body["apiVersion"]));
                Assert.Equal(HttpStatusCode.OK, api.Get("api/Config").Status);
            }
        }
    }
}
