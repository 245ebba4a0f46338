// Stand-in for the framework's secure message services: the conversation lists (the user's, a
// patient's, an encounter's) and the messages of a conversation.
using System;
using System.Collections.Generic;
using System.Linq;
using SelveMex.Common.BLL.FinderSearch;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Util;

namespace SelveMex.Common.BLL.SecureMessaging
{
    /// <summary>How many of an encounter's open conversations hold patient messages the staff have not read.</summary>
    public class OpenConversationsCount
    {
        public int OpenCount { get; set; }

        public int UnreadUserMessagesCount { get; set; }
    }

    public class MsgConverstationViewSvc : ViewSvcBase<MsgConversationView>
    {
        private readonly DravivelUserBLL currentUser;
        private readonly IPrefMgr prefMgr;

        public MsgConverstationViewSvc([ConnectionString] string connectionString, [CurrentUser] DravivelUserBLL currentUser, IPrefMgr prefMgr)
            : base(connectionString)
        {
            this.currentUser = currentUser;
            this.prefMgr = prefMgr;
        }

        /// <summary>The conversations matching the criteria given, the latest first.</summary>
        public List<MsgConversationView> Search(MsgFinderSearchArgs args)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("MSG_CONVERSATION_ID", args.ConversationId);
            preds.AddPredicate("PATIENT_ID", args.PatientId);
            preds.AddPredicate("CONVERSATION_TYPE", (int?)args.ConversationType);
            if (args.OwnerDravivelUserIds != null && args.OwnerDravivelUserIds.Count > 0)
                preds.AddPredicate("OWNER_DRAVIVEL_USER_ID", args.OwnerDravivelUserIds, Operator.In);
            if (args.DateFrom != null)
                preds.AddPredicate("CREATE_DATE", args.DateFrom.Value.Date, Operator.GreaterThanEqual);
            if (args.DateTo != null)
                preds.AddPredicate("CREATE_DATE", args.DateTo.Value.Date.AddDays(1), Operator.LessThan);
            switch (args.Status)
            {
                case null:
                    break;
                case MsgConversationSearchStatus.AllExceptClosed:
                    preds.AddPredicate("STATUS", (int)MsgConversationStatus.Closed, Operator.NotEqual);
                    break;
                case MsgConversationSearchStatus.PendingClosure:
                    preds.AddPredicate("STATUS", (int)MsgConversationStatus.PendingClosure);
                    break;
                case MsgConversationSearchStatus.PendingReceipt:
                    preds.AddPredicate("STATUS", (int)MsgConversationStatus.PendingReceipt);
                    break;
                case MsgConversationSearchStatus.PendingResponse:
                    preds.AddPredicate("STATUS", (int)MsgConversationStatus.PendingResponse);
                    break;
                case MsgConversationSearchStatus.Closed:
                    preds.AddPredicate("STATUS", (int)MsgConversationStatus.Closed);
                    break;
            }
            if (args.OnlyUnreadByUser == true)
                preds.AddPredicate("HAS_UNREAD_USER_MESSAGES", true);
            return Search("CREATE_DATE DESC, MSG_CONVERSATION_ID", preds);
        }

        /// <summary>
        /// The conversations of the owners asked for (with none, those the current user owns or is a
        /// proxy for), matching the other criteria.
        /// </summary>
        public List<MsgConversationView> GetMyConversations(MsgFinderSearchArgs args)
        {
            if (args.OwnerDravivelUserIds == null || args.OwnerDravivelUserIds.Count == 0)
                args.OwnerDravivelUserIds = MeAndMyProxyFors().Select(u => u.DravivelUserId.Value).ToList();
            return Search(args);
        }

        public List<MsgConversationView> GetPatientConversations(int patientId)
        {
            return Search(new MsgFinderSearchArgs { PatientId = patientId });
        }

        public List<MsgConversationView> GetEncounterConversations(int encounterId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("ENCOUNTER_ID", encounterId);
            return Search("CREATE_DATE DESC, MSG_CONVERSATION_ID", preds);
        }

        public OpenConversationsCount GetOpenConversationsCountForEncounter(int encounterId)
        {
            List<MsgConversationView> open = GetEncounterConversations(encounterId).Where(c => c.Status != MsgConversationStatus.Closed).ToList();
            return new OpenConversationsCount
            {
                OpenCount = open.Count,
                UnreadUserMessagesCount = open.Count(c => c.HasUnreadUserMessages == true),
            };
        }

        /// <summary>
        /// Whether the current user may do what the restrict preference keeps to a conversation's
        /// owner: with the preference off anyone may, else the owner and his proxies.
        /// </summary>
        private List<DravivelUserBLL> MeAndMyProxyFors()
        {
            using (var trans = new TransBLL(ConnectionString))
                return currentUser.GetMeAndMyProxyFors(trans, TaskType.SecureMessage);
        }

        public bool CanDoRestrictedToOwner(int? ownerDravivelUserId)
        {
            if (!prefMgr.PatientWorkPlace.PatientSecureMessageRestrict)
                return true;
            return MeAndMyProxyFors().Any(u => u.DravivelUserId == ownerDravivelUserId);
        }
    }

    public class MsgConversationThreadViewSvc : ViewSvcBase<MsgConversationThreadView>
    {
        public MsgConversationThreadViewSvc([ConnectionString] string connectionString) : base(connectionString)
        {
        }

        /// <summary>The messages of the conversation in the order they were sent.</summary>
        public List<MsgConversationThreadView> GetByConversationId(int msgConversationId)
        {
            var preds = new SearchHelper();
            preds.AddPredicate("MSG_CONVERSATION_ID", msgConversationId);
            return Search("MSG_MESSAGE_ID", preds);
        }
    }
}

namespace SelveMex.Common.BLL.SecureMessaging
{
    /// <summary>
    /// A conversation's state comes from its messages (MSG_CONVERSATION_VIEW): closed when closed by
    /// hand (CLOSED) or by a message that closes itself; else by what its last message asks of the
    /// patient, or pending closure when the patient wrote last.
    /// </summary>
    public partial class MsgConversationBLL
    {
        [PropertyDescription(FieldName = "CLOSED", Label = "Closed")] public bool? Closed { get; set; }

        public void Close()
        {
            Closed = true;
        }

        public void Reopen()
        {
            Closed = false;
        }

        /// <summary>The user's answer to a message of the conversation (the owner writes to the patient); its text comes after.</summary>
        public MsgMessageBLL UserReply(MsgMessageBLL parent)
        {
            MsgMessageBLL reply = New<MsgMessageBLL>(ConnectionString);
            reply.MsgConversationId = MsgConversationId;
            reply.ParentMessageId = parent.MsgMessageId;
            reply.SenderType = MsgSenderType.User;
            reply.SenderId = OwnerDravivelUserId;
            reply.RecipientType = MsgRecipientType.Patient;
            reply.RecipientId = PatientId;
            reply.ResponseAction = MsgResponseAction.None;
            reply.AutoClose = false;
            reply.NotificationReceiptSent = false;
            reply.Recalled = false;
            AllMessages.Add(reply);
            Closed = false;
            return reply;
        }
    }

    public partial class MsgMessageBLL
    {
        /// <summary>A new message has sent no receipt and is not recalled.</summary>
        public MsgMessageBLL()
        {
            NotificationReceiptSent = false;
            Recalled = false;
        }

        public MsgConversationBLL Conversation
        {
            get
            {
                using (var trans = new TransBLL(ConnectionString))
                    return Search<MsgConversationBLL>(trans, "", new[] { new Predicate("MSG_CONVERSATION_ID", Operator.Equal, MsgConversationId) }).Single();
            }
        }

        public void MarkReadByUser()
        {
            ReadDate = DateTime.Now;
        }

        public void MarkUnRead()
        {
            ReadDate = null;
        }
    }

    /// <summary>The text of a message kept as an HTML document: what its body holds.</summary>
    public class MsgHtmlExtractor
    {
        public string Extract(string message)
        {
            if (string.IsNullOrEmpty(message) || message.IndexOf("<body", StringComparison.OrdinalIgnoreCase) < 0)
                return message;
            var doc = new HtmlAgilityPack.HtmlDocument();
            doc.LoadHtml(message);
            return doc.DocumentNode.SelectSingleNode("//body")?.InnerHtml ?? message;
        }
    }
}
