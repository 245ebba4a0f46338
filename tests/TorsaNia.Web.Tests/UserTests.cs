/*
 * Covers user lookup and group membership, the current-user, role, provider and enumeration
 * endpoints, and PIN handling, all through WebApiHost. Users and groups are made with TestData and
 * carry the per-instance tag, so name searches match only them. Most checks sign in as the seeded
 * admin; the PIN test signs in as a freshly made tag user whose PIN preference is switched on
 * first.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>
    /// User accounts (the users, their groups, role and providers), the current user and
    /// PIN, the enumerations and the test page.
    /// </summary>
    public class UserTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own tag.
        /// </summary>
        private readonly string tag = TestData.Tag();

        [Fact]
        public void Users_AreFoundAndGrouped_AndAGroupsMembersAddedAndRemoved()
        {
            DravivelUserBLL member = TestData.User(tag);
            using (var api = new WebApiHost())
            {
                // Single asserts that the paged search by user name finds exactly the one tag
                // user.
                JToken listed = api.Get("api/DravivelUserView?UserName=" + tag + "&Page=1&PageSize=20").Body.Single();
                Assert.Equal(member.DravivelUserId, (int)listed["dravivelUserId"]);
                // The site comes from the user's division 1, by the name the seeded data gives it.
                Assert.Equal("Main Campus", (string)listed["site"]);
                // The display name is "last name, first name", as TestData.User sets them.
                Assert.Equal(tag + ", Staff", (string)api.Get("api/DravivelUser/" + member.DravivelUserId).Body["displayName"]);

                // The group is saved directly, owned by the admin and not shared.
                DravivelUserGroupBLL group = TestData.Factory.Create<DravivelUserGroupBLL>();
                group.Name = tag + " group";
                group.OwnerDravivelUserId = api.User.DravivelUserId;
                group.Shared = false;
                group.Save();
                // The POST adds the given users and answers the group's members, whose userName
                // field holds the display form.
                JToken members = api.Post("api/DravivelUserGroupMember", new { DravivelUserGroupId = group.DravivelUserGroupId, DravivelUserIds = new[] { member.DravivelUserId } }).Body;
                Assert.Equal(tag + ", Staff", (string)members.Single()["userName"]);

                // The search by name finds the user (by last or first name) and the group holding him.
                JToken found = api.Get("api/UserGroup?Name=" + tag).Body;
                // Two results: the user matched by name and the group, whose name also begins with
                // the tag.
                Assert.Equal(2, found.Count());

                // The member is deleted by the member id taken from the POST answer, after which
                // the group lists no members.
                Assert.Equal(HttpStatusCode.OK, api.Delete("api/DravivelUserGroupMember/" + (int)members.Single()["dravivelUserGroupMemberId"]).Status);
                Assert.Empty(api.Get("api/DravivelUserGroupMember/forgroup/" + group.DravivelUserGroupId).Body);
            }
        }

        [Fact]
        public void TheSignedInUser_HisRoleAndProviders_AndTheEnumerationsAnswer()
        {
            using (var api = new WebApiHost())
            {
                Assert.Equal(api.User.DravivelUserId, (int)api.Get("api/currentuser").Body["dravivelUserId"]);
                // The seeded admin has global restricted access, unlike users made by
                // TestData.User.
                Assert.True((bool)api.Get("api/currentuser/globalrestrictedaccess").Body["value"]);
                // Value throws if the admin has no role id.
                Assert.Equal(TestData.Finder.Load<SelveMex.Common.BLL.Role.DravivelRoleBLL>(api.User.DravivelRoleId.Value).Name, (string)api.Get("api/Role").Body["value"]);
                Assert.Contains(api.Get("api/ProviderView/true").Body, p => (int)p["dravivelUserId"] == api.User.DravivelUserId);
                // The enum endpoint answers each member as an id and description; "Critical" must
                // have id 0.
                Assert.Contains(api.Get("api/enum/TaskCriticality").Body, e => (string)e["description"] == "Critical" && (int)e["id"] == 0);
                Assert.Equal(HttpStatusCode.OK, api.Get("api/test/ping").Status);
            }
        }

        [Fact]
        public void APin_IsRefusedWithAWrongPassword_AndIdentityConfirmedWithTheRightOne()
        {
            // The user and the preference are saved before the host signs in as that user.
            DravivelUserBLL user = TestData.User(tag);
            PreferenceBLL_Enable(user);
            using (var api = new WebApiHost(tag))
            {
                Assert.False((bool)api.Get("api/account/pinregistered").Body["value"]);
                // The PIN and its confirmation match, so only the wrong password can be refused.
                var (status, body) = api.Put("api/account/updatepin", new { Password = "not it", NewPin = "3F9A", ConfirmPin = "3F9A" });
                Assert.Equal(HttpStatusCode.BadRequest, status);
                // Only the password is refused: a PIN of letters and digits, as the dialog advises, is taken.
                Assert.Equal("password", (string)body["propertyErrors"].Single()["propertyName"]);
                // After the refusal still no PIN is registered.
                Assert.False((bool)api.Get("api/account/pinregistered").Body["value"]);
            }
            using (var api = new WebApiHost())
            {
                // Identity is confirmed by checking the credential against the signed-in admin's
                // password: the right one answers true, another false.
                Assert.True((bool)api.Get("api/account/confirmidentity?credential=TorsaNia1").Body["value"]);
                Assert.False((bool)api.Get("api/account/confirmidentity?credential=Wrong123").Body["value"]);
            }
        }

        /// <summary>PIN verification on for the user alone.</summary>
        private static void PreferenceBLL_Enable(DravivelUserBLL user)
        {
            // A user-level preference keyed by this user's id, with IntValue 1, so no other user
            // is affected.
            var pref = TestData.Factory.Create<SelveMex.Common.BLL.Prefs.PreferenceBLL>();
            pref.Name = "DravivelUserPINVerificationEnabled";
            pref.PrefLevel = SelveMex.Common.BLL.Prefs.PrefLevel.User;
            pref.LevelId = user.DravivelUserId;
            pref.IntValue = 1;
            pref.Save();
        }
    }
}
