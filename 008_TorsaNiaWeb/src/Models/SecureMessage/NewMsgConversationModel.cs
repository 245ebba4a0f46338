/*
 * Request body for opening a conversation, holding both conversation-level fields and the first
 * message's fields. Several descriptions point by name at MsgConversationBLL or MsgMessageBLL
 * properties.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class NewMsgConversationModel : ModelBase
    {
        /// <summary>
        /// Required values are nullable, so an omitted value stays null instead of becoming 0 or
        /// false.
        /// </summary>
        [PropertyDescription(Label = "Patient Id", Required = true)]
        public int? PatientId { get; set; }
        [PropertyDescription(typeof(MsgConversationBLL), nameof(MsgConversationBLL.ConversationType), Required = true)]
        public MsgConversationType? ConversationType { get; set; }
        [PropertyDescription(typeof(MsgMessageBLL), nameof(MsgMessageBLL.SenderId), Required = true)]
        public int? SenderId { get; set; }
        /// <summary>
        /// EncounterId is the one property not marked Required.
        /// </summary>
        [PropertyDescription(typeof(MsgConversationBLL), nameof(MsgConversationBLL.EncounterId))]
        public int? EncounterId { get; set; }
        [PropertyDescription(Label = "Response Action", Required = true)]
        public MsgResponseAction? ResponseAction { get; set; }
        /// <summary>
        /// AutoClose is a nullable bool, so null, true and false are all distinct.
        /// </summary>
        [PropertyDescription(Label = "Auto Close", Required = true)]
        public bool? AutoClose { get; set; }
        [PropertyDescription(typeof(MsgConversationBLL), nameof(MsgConversationBLL.Subject),Required = true)]
        public string Subject { get; set; }
        [PropertyDescription(typeof(MsgMessageBLL), nameof(MsgMessageBLL.Message), Required = true)]
        public string Message { get; set; }
    }
}
