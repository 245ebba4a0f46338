/*
 * Declares a fetch of one composite conversation view model by conversation id.
 */
using System.Threading.Tasks;

namespace TorsaNia.UI.Code.Data.SecureMessage;

public interface IMsgConversationCompViewRepo
{
    Task<RepoServiceResult<MsgConversationCompViewModel>> Get(int conversationId);
}
