/*
 * Message model whose MessageBody extracts the message text and turns each CRLF pair into an HTML
 * line break. Mapping back to the entity copies all properties through Mapper.
 */
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    [ExcludeFromCodeCoverage(Justification = Justifier.STYLE_CLASS)]
    public class MsgMessageModel : MsgMessageModelBase
    {
        public MsgMessageModel() { }

        public MsgMessageModel(MsgMessageBLL entity) : base(entity) { }

        protected override void InternalMapToEntity(MsgMessageBLL entity)
            => Mapper.MapAll(this, entity, MapDirection.ModelToEntity);

        [PropertyDescription(Label = "Message Body")]
        public string MessageBody => new MsgHtmlExtractor().Extract(Message).Replace("\r\n", "<br>");
    }
}
