/*
 * Declares data access for conversation comments and adds a listing of the comments for one
 * conversation id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public interface IMsgConversationCommentRepo : IEntityRepoBase<MsgConversationCommentModel>
{
    Task<RepoServiceResult<List<MsgConversationCommentModel>>> ListByConversationId(int convoId);
}
