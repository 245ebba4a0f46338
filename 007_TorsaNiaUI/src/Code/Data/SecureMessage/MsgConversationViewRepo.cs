/*
 * Read-only repository for conversation list views: a search by args model, a per-patient list,
 * and encounter or owner queries that return one wrapped value. The encounter and owner paths put
 * the id before the action segment, e.g. MsgConversationView/9/UnreadMessageCount for encounter 9.
 */
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public class MsgConversationViewRepo : RepoBase, IMsgConversationViewRepo
{
    private readonly RepoUtil repoUtil;

    public MsgConversationViewRepo(RepoUtil repoUtil)
    {
        this.repoUtil = repoUtil;
        ServiceEndpoint = "MsgConversationView";
    }

    public Task<RepoServiceResult<List<MsgConversationViewModel>>> Get(MsgConversationViewSearchArgsModel argsModel)
    {
        // The null-forgiving operator relies on ServiceEndpoint being set in the constructor; the
        // args model goes to repoUtil alongside the bare endpoint.
        return repoUtil.Get<List<MsgConversationViewModel>, MsgConversationViewSearchArgsModel>(ServiceEndpoint!, argsModel);
    }

    public Task<RepoServiceResult<List<MsgConversationViewModel>>> GetForPatient(int patientId)
    {
        // Here the action segment comes first, e.g. patient 3 gives
        // MsgConversationView/forPatient/3.
        var url = $"{ServiceEndpoint}/forPatient/{patientId}";
        return repoUtil.Get<List<MsgConversationViewModel>>(url);
    }

    public Task<RepoServiceResult<SingleValueResponse<bool>>> EncounterHasAssociatedMessages(int encounterId)
    {
        var url = $"{ServiceEndpoint}/{encounterId}/HasAssociatedMessages";
        return repoUtil.Get<SingleValueResponse<bool>>(url);
    }

    public Task<RepoServiceResult<SingleValueResponse<int>>> EncounterUnreadMessageCount(int encounterId)
    {
        var url = $"{ServiceEndpoint}/{encounterId}/UnreadMessageCount";
        return repoUtil.Get<SingleValueResponse<int>>(url);
    }

    public Task<RepoServiceResult<SingleValueResponse<bool>>> CanDoRestrictedToOwner(int ownerDravivelUserId)
    {
        // Takes an owner user id rather than a conversation id, and the answer comes back as a
        // wrapped bool.
        var url = $"{ServiceEndpoint}/{ownerDravivelUserId}/CanDoRestrictedToOwner";
        return repoUtil.Get<SingleValueResponse<bool>>(url);
    }
}
