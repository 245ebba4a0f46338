/*
 * Paged search arguments for message conversations, keyed on MSG_CONVERSATION_ID, which is also
 * the default sort field.
 */
using SelveMex.Common.Shared;
using EvmeTra.WebAPI.Common.Models;
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    [ExcludeFromCodeCoverage(Justification = Justifier.STYLE_CLASS)]
    public class MsgConversationSearchArgs : PagedSearchArgsBase
    {
        [ExcludeFromCodeCoverage(Justification = Justifier.INHERITED_MEMBER)]
        public override string UniqueField => "MSG_CONVERSATION_ID";
        /// <summary>
        /// No direction is set here, so SortField's own default direction applies.
        /// </summary>
        [ExcludeFromCodeCoverage(Justification = Justifier.INHERITED_MEMBER)]
        protected override SortFields DefaultSortOrder => new SortFields(new SortField("MSG_CONVERSATION_ID"));
    }
}
