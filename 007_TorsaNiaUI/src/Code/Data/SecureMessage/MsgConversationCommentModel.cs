/*
 * Defines the conversation comment model and its entity repository, which inherits base operations
 * and adds a listing by conversation id.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationCommentModel : MsgConversationCommentModelBase
{
}

public class MsgConversationCommentRepo : EntityRepoBase<MsgConversationCommentModel>, IMsgConversationCommentRepo
{
    public MsgConversationCommentRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        this.ServiceEndpoint = "MsgConversationComment";
    }

    public Task<RepoServiceResult<List<MsgConversationCommentModel>>> ListByConversationId(int convoId)

    {
        // For convoId 42 the path becomes MsgConversationComment/ByConversationId/42.
        var url = $"{ServiceEndpoint}/ByConversationId/{convoId}";
        return repoUtil.Get<List<MsgConversationCommentModel>>(url);
    }
}
