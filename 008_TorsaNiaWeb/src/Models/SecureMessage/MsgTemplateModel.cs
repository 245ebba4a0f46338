/*
 * Template model exposing MessageBody, the extractor's output for Message. It is recomputed on
 * every read and, unlike the message model, does not convert line breaks.
 */
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    [ExcludeFromCodeCoverage(Justification = Justifier.STYLE_CLASS)]
    public class MsgTemplateModel : MsgTemplateModelBase
    {
        public MsgTemplateModel() { }

        public MsgTemplateModel(MsgTemplateBLL entity) : base(entity) { }

        [PropertyDescription(Label = "Message Body")]
        public string MessageBody => new MsgHtmlExtractor().Extract(Message);
    }
}
