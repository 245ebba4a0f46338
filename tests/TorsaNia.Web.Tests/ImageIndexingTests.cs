/*
 * Creates an image role and a user, then works through WebApiHost. It grants the role image types
 * in a batch, assigns the user to the role, and reads both back. The batch of type ids holds a
 * duplicate, and the response lists each type once, so duplicates are collapsed.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL.ImageIndexing;
using SelveMex.Common.BLL.User;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Image indexing: which image types a role may see, and which users hold the role.</summary>
    public class ImageIndexingTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Role_IsGivenImageTypesAndUsers()
        {
            ImgRoleBLL role = TestData.Factory.Create<ImgRoleBLL>();
            role.Name = tag;
            role.Active = true;
            role.Save();
            DravivelUserBLL user = TestData.User(tag);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/ImgAccess/Batch", new { RoleId = role.ImgRoleId, TypeIds = new[] { 1, 2, 1 } });
                Assert.Equal(HttpStatusCode.OK, status);
                // Ids and names are sorted before the comparison, so the order of the response
                // does not matter.
                Assert.Equal(new[] { 1, 2 }, body.Select(a => (int)a["imgTypeId"]).OrderBy(i => i));
                Assert.Equal(new[] { "Insurance Card", "Outside Record" },
                    api.Get("api/ImgAccess/ForRole/" + role.ImgRoleId).Body.Select(a => (string)a["typeName"]).OrderBy(n => n));

                Assert.Equal(HttpStatusCode.OK, api.Post("api/ImgRoleUser/Batch/ForRole", new { RoleIds = new[] { role.ImgRoleId }, UserIds = new[] { user.DravivelUserId } }).Status);
                // After the batch assignment, the user holds exactly this one role.
                Assert.Equal(new[] { (int)role.ImgRoleId }, api.Get("api/ImgRoleUser/ForUser/" + user.DravivelUserId).Body.Select(r => (int)r["imgRoleId"]));
                // A role id of 0 gives 404 instead of an empty list.
                Assert.Equal(HttpStatusCode.NotFound, api.Get("api/ImgRoleUser/ForRole/0").Status);
            }
        }
    }
}
