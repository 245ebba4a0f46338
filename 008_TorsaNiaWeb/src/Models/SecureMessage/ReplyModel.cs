/*
 * Request for replying within a conversation, naming the conversation, parent message and sender,
 * plus the response action and auto-close setting.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class ReplyModel : ModelBase
    {
        [PropertyDescription(Label = "Conversation Id", Required = true)]
        public int? MsgConversationId { get; set; }
        [PropertyDescription(Label = "Parent Message Id", Required = true)]
        public int? ParentMessageId { get; set; }
        [PropertyDescription(Label = "Sender", Required = true)]
        public int? SenderId { get; set; }
        [PropertyDescription(Label = "Response Action", Required = true)]
        public MsgResponseAction? ResponseAction { get; set; }
        [PropertyDescription(Label = "Auto Close", Required = true)]
        public bool? AutoClose { get; set; }
        /// <summary>
        /// Unlike every other field here, Message is not marked Required. Its MaxLength matches the
        /// out-of-office message.
        /// </summary>
        [PropertyDescription(Label = "Message", MaxLength = -1)]
        public string Message { get; set; }
    }
}
