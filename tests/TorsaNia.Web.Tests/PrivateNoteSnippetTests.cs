/*
 * Drives private notes and snippets through the API as two users. One is the default host's user;
 * the other is a user made for this test's tag, whose host is opened with that tag. The first user
 * writes, edits, lists and deletes a note, while the second user lists none and is forbidden the
 * note itself. Both users post snippets under the same tag name, so the name filter leaves only
 * ownership to tell them apart.
 */
using System.Linq;
using System.Net;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Private notes (read by their writer alone) and snippets (one's own and the institution's).</summary>
    public class PrivateNoteSnippetTests
    {
        /// <summary>
        /// A fresh tag for each test instance keeps this run's patient, user and snippet names
        /// apart from other data. The name filters below depend on it.
        /// </summary>
        private readonly string tag = TestData.Tag();

        [Fact]
        public void PrivateNote_IsWrittenEditedAndDeleted_AndReadByItsWriterAlone()
        {
            PatientBLL patient = TestData.Patient(tag);
            TestData.User(tag);
            int noteId;
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/PrivateNote", new { PatientId = patient.PatientId, DivisionId = 1, PrivateNoteTypeId = 1, Note = "first" });
                Assert.Equal(HttpStatusCode.OK, status);
                noteId = (int)body["privateNoteId"];
                // The edit sends back the body the POST returned with only the text changed. The
                // PUT therefore carries the id and every other field as the server gave them.
                body["note"] = "second";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/PrivateNote", body).Status);

                var listed = api.Get("api/PrivateNoteView/patient/" + patient.PatientId).Body.Single();
                // The listing row holds the note type's and division's display names, not the ids
                // posted above. The three values are compared as one array.
                Assert.Equal(new[] { "second", "General", "Medical Clinic" }, new[] { (string)listed["note"], (string)listed["noteType"], (string)listed["division"] });
            }
            // A host opened with the tag runs as the user created above. This block sees the note
            // from another user's side.
            using (var other = new WebApiHost(tag))
            {
                Assert.Empty(other.Get("api/PrivateNoteView/patient/" + patient.PatientId).Body);
                Assert.Equal(HttpStatusCode.Forbidden, other.Get("api/PrivateNote/" + noteId).Status);
            }
            using (var api = new WebApiHost())
            {
                // Deletion runs as the writer again. The empty listing afterwards confirms the
                // removal beyond the status code.
                Assert.Equal(HttpStatusCode.OK, api.Delete("api/PrivateNote/" + noteId).Status);
                Assert.Empty(api.Get("api/PrivateNoteView/patient/" + patient.PatientId).Body);
            }
        }

        [Fact]
        public void Snippets_AreOnesOwnAndTheInstitutions()
        {
            TestData.User(tag);
            // The other user's snippet has the same name as this test's own, so the filters below
            // must separate snippets by owner, not by name.
            using (var other = new WebApiHost(tag))
                Assert.Equal(HttpStatusCode.OK, other.Post("api/Snippet", new { Name = tag, SnippetText = "theirs", Institutional = false, SnippetType = 0, DravivelUserId = other.User.DravivelUserId }).Status);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/Snippet", new { Name = tag, SnippetText = "mine", Category = "Exam", Institutional = false, SnippetType = 0, DravivelUserId = api.User.DravivelUserId });
                Assert.Equal(HttpStatusCode.OK, status);
                body["snippetText"] = "mine, changed";
                Assert.Equal(HttpStatusCode.OK, api.Put("api/Snippet", body).Status);

                // Exactly one text is expected under this name: the edited one. The other user's
                // same-named snippet must not be listed, and the text must show the PUT's change.
                Assert.Equal(new[] { "mine, changed" }, api.Get("api/Snippet?SnippetType=0").Body.Where(s => (string)s["name"] == tag).Select(s => (string)s["snippetText"]));
                Assert.Empty(api.Get("api/Snippet?SnippetType=1").Body.Where(s => (string)s["name"] == tag));
                // An institutional snippet posted without a user id is expected to be refused with
                // 400. The delete that follows removes the snippet this user made.
                Assert.Equal(HttpStatusCode.BadRequest, api.Post("api/Snippet", new { Name = tag, SnippetText = "for all", Institutional = true, SnippetType = 0 }).Status);
                Assert.Equal(HttpStatusCode.OK, api.Delete("api/Snippet/" + (int)body["snippetId"]).Status);
            }
        }
    }
}
