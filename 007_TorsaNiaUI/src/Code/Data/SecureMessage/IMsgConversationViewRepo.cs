/*
 * Declares read-only queries over conversation views: a search, a per-patient listing, and two
 * per-encounter queries that return a flag and a count. A permission check is keyed by the owning
 * user's id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TorsaNia.Shared.Models.Common;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public interface IMsgConversationViewRepo
{
    Task<RepoServiceResult<List<MsgConversationViewModel>>> Get(MsgConversationViewSearchArgsModel argsModel);
    Task<RepoServiceResult<List<MsgConversationViewModel>>> GetForPatient(int patientId);
    Task<RepoServiceResult<SingleValueResponse<bool>>> EncounterHasAssociatedMessages(int encounterId);
    /// <summary>
    /// The count is wrapped in a single-value response, so callers unwrap it from the repo result.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<int>>> EncounterUnreadMessageCount(int encounterId);
    /// <summary>
    /// Takes the owner's user id and answers with a boolean wrapped in a single-value response.
    /// </summary>
    Task<RepoServiceResult<SingleValueResponse<bool>>> CanDoRestrictedToOwner(int ownerDravivelUserId);
}
