/*
 * Projects a MsgConversationView into a flat row for a conversation list, one property per view
 * field. The only conversion is DaysSinceLastMessage, which ToString turns into a string;
 * DaysSinceLastMessageDisplay is copied separately as given. CanAccess is the one property the
 * constructor does not fill. There is no parameterless constructor, so an instance always starts
 * from a view.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class MsgConversationViewModel
    {
        /// <summary>
        /// The view is required input; a null view throws a NullReferenceException on the first
        /// property read.
        /// </summary>
        public MsgConversationViewModel(MsgConversationView view)
        {
            PatientDisplayName = view.PatientDisplayName;
            PatientInstId = view.PatientInstId;
            PatientId = view.PatientId;
            CreateDate = view.CreateDate;
            ConversationType = view.ConversationType;
            OwnerDisplayName = view.OwnerDisplayName;
            Status = view.Status;
            Subject = view.Subject;
            // ToString uses the current culture for numeric types. The next line copies the view's
            // own display text unchanged.
            DaysSinceLastMessage = view.DaysSinceLastMessage.ToString();
            DaysSinceLastMessageDisplay = view.DaysSinceLastMessageDisplay;
            DivisionName = view.DivisionName;
            MsgConversationId = view.MsgConversationId;
            LastMessageCreateDate = view.LastMessageCreateDate;
            // PatientRestricted is copied as-is. This model does not change Subject or any other
            // field based on it, unlike the restricted handling in the thread view model.
            PatientRestricted = view.PatientRestricted;
            HasUnreadUserMessages = view.HasUnreadUserMessages;
            PatientAka = view.PatientAka;
            EncounterId = view.EncounterId;
            EncounterString = view.EncounterString;
        }

        [PropertyDescription(Label = "Patient", Hint = "Patient")]
        public string PatientDisplayName { get; set; }
        [PropertyDescription(Label = "Patient Inst Id")]
        public string PatientInstId { get; set; }
        [PropertyDescription(Label = "Patient ID", Hint = "Patient ID")]
        public int? PatientId { get; set; }
        [PropertyDescription(Label = "Date Started", Hint = "Date Started")]
        public DateTime? CreateDate { get; set; }
        [PropertyDescription(Label = "Type", Hint = "Conversation type")]
        public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(Label = "Owner", Hint = "Conversation owner")]
        public string OwnerDisplayName { get; set; }
        /// <summary>
        /// Status is non-nullable here, while the other enum property is nullable.
        /// </summary>
        [PropertyDescription(Label = "Status", Hint = "Conversation status")]
        public MsgConversationStatus Status { get; set; }
        [PropertyDescription(Label = "Subject", Hint = "Subject")]
        public string Subject { get; set; }
        [PropertyDescription(Label = "Days Since Last Message")]
        public string DaysSinceLastMessage { get; set; }
        [PropertyDescription(Label = "Days Since Last Msg.", Hint = "Days since the last message was sent in the conversation.")]
        public string DaysSinceLastMessageDisplay { get; set; }
        [PropertyDescription(Label = "Division", Hint = "The Division of the Appointment if linked to an Appointment, or the primary Division of the Owner.")]
        public string DivisionName { get; set; }
        [PropertyDescription(Label = "Message Conversation Id")]
        public int? MsgConversationId { get; set; }
        [PropertyDescription(Label = "Last Message Create Date")]
        public DateTime? LastMessageCreateDate { get; set; }
        [PropertyDescription(Label = "Patient Restricted")]
        public bool PatientRestricted { get; set; }
        /// <summary>
        /// The constructor never sets this, so it reads false until assigned.
        /// </summary>
        [PropertyDescription(Label = "Can Access")]
        public bool CanAccess { get; set; }
        [PropertyDescription(Label = "Unread User Msgs.", Hint = "Conversation has unread user messages")]
        public bool HasUnreadUserMessages { get; set; }
        [PropertyDescription(Label = "AKA")]
        public string PatientAka { get; set; }
        [PropertyDescription(Label = "Encounter ID")]
        public int? EncounterId { get; set; }
        [PropertyDescription(Label = "Encounter")]
        public string EncounterString { get; set; }
    }
}
