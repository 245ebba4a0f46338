/*
 * Request holding a message id and a Recall flag; only the id is marked Required.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class RecallModel : ModelBase
    {
        [PropertyDescription(Label = "Conversation Id", Required = true)]
        public int? MsgMessageId { get; set; }
        [PropertyDescription(Label = "Recall")]
        public bool Recall { get; set; }
    }
}
