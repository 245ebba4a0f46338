/*
 * Reports whether a user id is the current user or someone the current user proxies for in secure
 * messaging, reading that list in its own transaction.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using System.Linq;

namespace TorsaNia.Common.BLL.SecureMessage
{
    public class MessageAccessChecker
    {
        private readonly DravivelUserBLL currentUser;
        private readonly ITransFactory transFactory;

        public MessageAccessChecker([CurrentUser] DravivelUserBLL currentUser, ITransFactory transFactory)
        {
            this.currentUser = currentUser;
            this.transFactory = transFactory;
        }

        public bool IsMeOrSomeOneIProxyFor(int userIdToCheck)
        {
            using (var trans = transFactory.CreateTrans())
            {
                // The negated All is an Any-match test: true when some user in the list has the
                // id, and false for an empty list.
                return !currentUser.GetMeAndMyProxyFors(trans, TaskType.SecureMessage).All((u) => u.DravivelUserId != userIdToCheck);
            }
        }
    }
}
