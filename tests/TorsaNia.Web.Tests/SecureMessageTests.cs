/*
 * Walks a secure-message conversation through the API. It is created for a patient with a required
 * response, listed with its subject and pending status, read with its thread, replied to under its
 * first message, and closed. Another test sets out of office for a tag-made user and checks that
 * the default user's message differs. The last test checks that a conversation posted without a
 * subject is refused with 400 and the property named.
 */
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Patient;
using SelveMex.Common.BLL.SecureMessaging;
using Xunit;

namespace TorsaNia.Web.Tests
{
    /// <summary>Secure messages: a conversation sent, listed, read with its thread, answered, closed; out of office.</summary>
    public class SecureMessageTests
    {
        private readonly string tag = TestData.Tag();

        [Fact]
        public void AConversation_IsSentListedAnsweredAndClosed()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                var (status, conversation) = api.Post("api/msgconversation/newconversation", new
                {
                    PatientId = patient.PatientId, SenderId = api.User.DravivelUserId, ConversationType = MsgConversationType.Clinical,
                    ResponseAction = MsgResponseAction.ResponseRequired, AutoClose = false, Subject = tag, Message = "<p>Please call the clinic.</p>",
                });
                Assert.Equal(HttpStatusCode.OK, status);
                int id = (int)conversation["msgConversationId"];

                // A local function, so each call reads the listing again. The status check after
                // closing needs a fresh read rather than an earlier token.
                JToken Listed() => api.Get("api/MsgConversationView?PatientId=" + patient.PatientId + "&Page=1&PageSize=10").Body.Single();
                // A conversation created with a required response is listed as pending a response.
                Assert.Equal(new object[] { tag, (int)MsgConversationStatus.PendingResponse }, new object[] { (string)Listed()["subject"], (int)Listed()["status"] });

                JToken thread = api.Get("api/MsgConversationCompView/" + id).Body["threads"];
                // The thread holds the single first message, with its markup kept as sent.
                Assert.Equal("<p>Please call the clinic.</p>", (string)thread.Single()["message"]);

                // ParentMessageId ties the reply to the first message. The thread count then goes
                // from one to two.
                var reply = api.Post("api/msgconversation/reply", new
                {
                    MsgConversationId = id, ParentMessageId = (int)thread.Single()["msgMessageId"], SenderId = api.User.DravivelUserId,
                    ResponseAction = MsgResponseAction.None, AutoClose = false, Message = "Also bring your card.",
                });
                Assert.Equal(HttpStatusCode.OK, reply.Status);
                Assert.Equal(2, api.Get("api/MsgConversationCompView/" + id).Body["threads"].Count());

                // Close takes no body; the listing read afterwards shows the closed status.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/msgconversation/" + id + "/close", null).Status);
                Assert.Equal((int)MsgConversationStatus.Closed, (int)Listed()["status"]);
            }
        }

        [Fact]
        public void OutOfOffice_IsTheUsersOwn()
        {
            TestData.User(tag);
            using (var api = new WebApiHost(tag))
            {
                // The setting is saved and read as the tag-made user, through the same route for
                // both.
                Assert.Equal(HttpStatusCode.OK, api.Post("api/securemessageutil/outofoffice", new { Enabled = true, Message = "Back Monday" }).Status);
                JToken setting = api.Get("api/securemessageutil/outofoffice").Body;
                Assert.Equal(new object[] { true, "Back Monday" }, new object[] { (bool)setting["enabled"], (string)setting["message"] });
            }
            using (var api = new WebApiHost())
                Assert.NotEqual("Back Monday", (string)api.Get("api/securemessageutil/outofoffice").Body["message"]);
        }

        [Fact]
        public void AConversationWithoutASubject_Is400NamingTheProperty()
        {
            PatientBLL patient = TestData.Patient(tag);
            using (var api = new WebApiHost())
            {
                var (status, body) = api.Post("api/msgconversation/newconversation", new
                {
                    PatientId = patient.PatientId, SenderId = api.User.DravivelUserId, ConversationType = MsgConversationType.Clinical,
                    ResponseAction = MsgResponseAction.None, AutoClose = false, Message = "x",
                });

                Assert.Equal(HttpStatusCode.BadRequest, status);
                // The property name comes back camel-cased. Single also shows that no other
                // property was reported.
                Assert.Equal("subject", (string)body["propertyErrors"].Single()["propertyName"]);
            }
        }
    }
}
