/*
 * Paged conversation repository that adds the secure-message actions on top of its inherited
 * operations. Each method builds a path under the MsgConversation endpoint and hands it to
 * repoUtil, either with a body model (reply, recall, new and batch conversations) or with the ids
 * carried in the path alone. Reply and the read-state changes return a message, template lookup
 * returns a list, the batch call returns no value, and the remaining actions return the
 * conversation.
 */
using System.Net.Http.Json;
using System.Text.Json;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationRepo : PagedEntityRepoBase<MsgConversationModel, MsgConversationSearchArgsModel>, IMsgConversationRepo
{
    public MsgConversationRepo(RepoUtil repoUtil) : base(repoUtil)
    {
        ServiceEndpoint = "MsgConversation";
    }

    public Task<RepoServiceResult<MsgMessageModel>> Reply(ReplyModel model)
    {
        var url = ServiceEndpoint + "/reply";
        return repoUtil.Post<MsgMessageModel, ReplyModel>(model, url);
    }

    public Task<RepoServiceResult<MsgConversationModel>> Close(int msgConversationId)
    {
        var url = $"{ServiceEndpoint}/{msgConversationId}/close";
        return repoUtil.Post<MsgConversationModel>(url);
    }

    public Task<RepoServiceResult<MsgConversationModel>> Reopen(int msgConversationId)
    {
        var url = $"{ServiceEndpoint}/{msgConversationId}/reopen";
        return repoUtil.Post<MsgConversationModel>(url);
    }

    public Task<RepoServiceResult<MsgConversationModel>> Recall(RecallModel model)
    {
        var url = ServiceEndpoint + "/recall";
        return repoUtil.Post<MsgConversationModel, RecallModel>(model, url);
    }

    public Task<RepoServiceResult<MsgConversationModel>> Reassign(int msgConversationId, int dravivelUserId)
    {
        // The target user id is a path segment after the action, e.g. conversation 5 and user 12
        // give MsgConversation/5/reassign/12.
        var url = $"{ServiceEndpoint}/{msgConversationId}/reassign/{dravivelUserId}";
        return repoUtil.Post<MsgConversationModel>(url);
    }

    public Task<RepoServiceResult<MsgConversationModel>> AssociateWithEncounter(int msgConversationId, int encounterId)
    {
        var url = $"{ServiceEndpoint}/{msgConversationId}/associatewithencounter/{encounterId}";
        return repoUtil.Post<MsgConversationModel>(url);
    }

    public Task<RepoServiceResult<MsgConversationModel>> DisassociateWithEncounter(int msgConversationId)
    {
        // Unlike AssociateWithEncounter, no encounter id is sent; only the conversation id goes in
        // the path.
        var url = $"{ServiceEndpoint}/{msgConversationId}/disassociatewithencounter";
        return repoUtil.Post<MsgConversationModel>(url);
    }

    public Task<RepoServiceResult<MsgConversationModel>> NewConversation(NewMsgConversationModel model)
    {
        var url = ServiceEndpoint + "/newconversation";
        return repoUtil.Post<MsgConversationModel, NewMsgConversationModel>(model, url);
    }
    public Task<RepoServiceResult<NoValueResponse>> NewBatchConversation(List<NewMsgConversationModel> models)
    {
        var url = ServiceEndpoint + "/newbatchconversation";
        // The whole list goes as one body in one call, and the NoValueResponse result carries no
        // created conversations back.
        return repoUtil.Post<NoValueResponse, List<NewMsgConversationModel>>(models, url);
    }
    public Task<RepoServiceResult<List<MsgTemplateModel>>> GetTemplates(MsgConversationType msgConversationType)
    {
        // The enum is interpolated by its name, not its number, unlike the task type paths that
        // cast to int; a member named X gives MsgConversation/templates/X.
        var url = $"{ServiceEndpoint}/templates/{msgConversationType}";
        return repoUtil.Get<List<MsgTemplateModel>>(url);
    }

    public Task<RepoServiceResult<MsgMessageModel>> MarkAsRead(int msgMsgId)
    {
        // The id here is a message id, not a conversation id, and it follows the action segment
        // instead of preceding it.
        var url = $"{ServiceEndpoint}/markasread/{msgMsgId}";
        return repoUtil.Post<MsgMessageModel>(url);
    }

    public Task<RepoServiceResult<MsgMessageModel>> MarkAsUnread(int msgMsgId)
    {
        var url = $"{ServiceEndpoint}/markasunread/{msgMsgId}";
        return repoUtil.Post<MsgMessageModel>(url);
    }
}
