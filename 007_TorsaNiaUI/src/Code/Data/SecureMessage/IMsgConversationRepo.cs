/*
 * Declares the operations on a secure-message conversation on top of the paged entity base. A
 * conversation is created singly or in a batch and replied to. It can be closed, reopened,
 * recalled and reassigned, and attached to or detached from an encounter. The interface also
 * fetches templates by conversation type and marks single messages read or unread. Most calls
 * return the updated conversation, while reply and the read-state calls return a message model.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public interface IMsgConversationRepo : IPagedEntityRepoBase<MsgConversationModel, MsgConversationSearchArgsModel>
{
    Task<RepoServiceResult<MsgConversationModel>> NewConversation(NewMsgConversationModel model);
    /// <summary>
    /// The batch call returns no value, unlike NewConversation, which returns the created
    /// conversation.
    /// </summary>
    Task<RepoServiceResult<NoValueResponse>> NewBatchConversation(List<NewMsgConversationModel> models);
    Task<RepoServiceResult<MsgMessageModel>> Reply(ReplyModel model);
    Task<RepoServiceResult<MsgConversationModel>> Close(int msgConversationId);
    Task<RepoServiceResult<MsgConversationModel>> Reopen(int msgConversationId);
    Task<RepoServiceResult<MsgConversationModel>> Recall(RecallModel model);
    Task<RepoServiceResult<MsgConversationModel>> Reassign(int msgConversationId, int dravivelUserId);
    Task<RepoServiceResult<MsgConversationModel>> AssociateWithEncounter(int msgConversationId, int encounterId);
    /// <summary>
    /// Detaching needs only the conversation id, while attaching also takes the encounter id.
    /// </summary>
    Task<RepoServiceResult<MsgConversationModel>> DisassociateWithEncounter(int msgConversationId);
    Task<RepoServiceResult<List<MsgTemplateModel>>> GetTemplates(MsgConversationType msgConversationType);
    /// <summary>
    /// These calls take a message id, not a conversation id.
    /// </summary>
    Task<RepoServiceResult<MsgMessageModel>> MarkAsRead(int msgMsgId);
    Task<RepoServiceResult<MsgMessageModel>> MarkAsUnread(int msgMsgId);
}
