// Stand-in for the framework's search arguments of the finders (the secure message finder).
using System;
using System.Collections.Generic;

namespace SelveMex.Common.BLL.SecureMessaging
{
    /// <summary>The search of the secure message finder; a criterion left null is not applied.</summary>
    public class MsgFinderSearchArgs
    {
        public int? ConversationId { get; set; }
        public int? PatientId { get; set; }
        public MsgConversationType? ConversationType { get; set; }
        public MsgConversationSearchStatus? Status { get; set; }
        public List<int> OwnerDravivelUserIds { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public bool? OnlyUnreadByUser { get; set; }
    }
}
