/*
 * Two-way model for a secure-message conversation: it is built from a conversation entity through
 * the base constructor and copies its values back onto an entity with Mapper.MapAll.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Util;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class MsgConversationModel : MsgConversationModelBase
    {
        public MsgConversationModel()
        {
        }

        [CoverageExclude]
        public MsgConversationModel(MsgConversationBLL entity)
            : base(entity)
        {
        }

        [CoverageExclude]
        protected override void InternalMapToEntity(MsgConversationBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }
    }
}
