/*
 * Builds one row of a conversation thread view from a MsgConversationThreadView, copying message
 * and conversation fields one for one. Message text and subject are copied only when the caller
 * reports that the restricted check passed; otherwise both become the literal "Restricted".
 * MessageBody is derived from Message on every read. SanitizedMessageBody, PatientId and Level are
 * not touched by the constructor and stay null or zero unless assigned after construction.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Enums;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class MsgConversationThreadViewModel
    {
        /// <param name="passedRestrictedCheck">When passed as true, then use the message and subject. When passed as false, message and subject will need sanitized and set outside this class.</param>
        public MsgConversationThreadViewModel(MsgConversationThreadView view, bool passedRestrictedCheck)
        {
            MsgMessageId = view.MsgMessageId;
            FromDisplayName = view.FromDisplayName;
            ToDisplayName = view.ToDisplayName;
            SendDate = view.SendDate;
            ReadDate = view.ReadDate;
            IsRead = view.IsRead;
            ParentMessageId = view.ParentMessageId;
            SenderType = view.SenderType;
            // Subject on the next line follows the same rule, so a failed check hides both. The
            // other fields, including the display names and PatientDisplayName, are copied either
            // way.
            Message = passedRestrictedCheck ? view.Message : "Restricted";
            Subject = passedRestrictedCheck ? view.Subject : "Restricted";
            PatientDisplayName = view.PatientDisplayName;
            StartDate = view.StartDate;
            ConversationType = view.ConversationType;
            OwnerDisplayName = view.OwnerDisplayName;
            Status = view.Status;
            MsgConversationId = view.MsgConversationId;
            Recalled = view.Recalled;
        }

        [PropertyDescription(Label = "Message Id")]
        public int? MsgMessageId { get; set; }
        [PropertyDescription(Label = "From", Hint = "From")]
        public string FromDisplayName { get; set; }
        [PropertyDescription(Label = "To", Hint = "To")]
        public string ToDisplayName { get; set; }
        [PropertyDescription(Label = "Date Sent", Hint = "Date the message was sent", LogicalFieldType = LogicalFieldType.DetailedDate)]
        public string SendDate { get; set; }
        [PropertyDescription(Label = "Date Read", Hint = "Date Read")]
        public string ReadDate { get; set; }
        [PropertyDescription(Label = "Is Read")]
        public bool IsRead { get; set; }
        [PropertyDescription(Label = "Parent Message Id")]
        public int? ParentMessageId { get; set; }
        [PropertyDescription(Label = "Sender Type")]
        public MsgSenderType? SenderType { get; set; }
        [PropertyDescription(Label = "Message")]
        public string Message { get; set; }
        [PropertyDescription(Label = "Subject")]
        public string Subject { get; set; }
        [PropertyDescription(Label = "Patient Dispaly Name")]
        public string PatientDisplayName { get; set; }
        [PropertyDescription(Label = "Start Date")]
        public DateTime? StartDate { get; set; }
        [PropertyDescription(Label = "Conversation Type")]
        public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(Label = "Owner Display Name")]
        public string OwnerDisplayName { get; set; }
        [PropertyDescription(Label = "Status")]
        public MsgConversationStatus? Status { get; set; }
        [PropertyDescription(Label = "Msg Conversation Id")]
        public int? MsgConversationId { get; set; }
        [PropertyDescription(Label = "Recalled")]
        public bool Recalled { get; set; }
        [PropertyDescription(Label = "Message Body")]
        public string MessageBody => new MsgHtmlExtractor().Extract(Message);
        [PropertyDescription(Label = "Sanitized Message Body")]
        public string SanitizedMessageBody { get; set; }
        [PropertyDescription(Label = "Patient Id")]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = "Level")]
        public int Level { get; set; }
    }
}
