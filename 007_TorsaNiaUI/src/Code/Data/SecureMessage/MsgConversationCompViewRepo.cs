/*
 * Read-only repository that loads one composite conversation view by id, building
 * ServiceEndpoint/{conversationId}, e.g. MsgConversationCompView/7 for id 7.
 */
namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationCompViewRepo : RepoBase, IMsgConversationCompViewRepo
{
    private readonly RepoUtil repoUtil;

    public MsgConversationCompViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "MsgConversationCompView";
    }

    public Task<RepoServiceResult<MsgConversationCompViewModel>> Get(int conversationId)
    {
        var url = $"{ServiceEndpoint}/{conversationId}";
        return repoUtil.Get<MsgConversationCompViewModel>(url);
    }
}
