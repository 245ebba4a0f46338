// Stand-in for the framework's current-user wrapper: hands the signed-in user to code built before a
// request has one (filter attributes), through a factory that makes a wrapper when asked.
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.BLL.User
{
    public interface ICurrentUserWrapperFactory
    {
        CurrentUserWrapper CreateCurrentUserWrapper();
    }

    public class CurrentUserWrapper
    {
        public CurrentUserWrapper([CurrentUser] DravivelUserBLL currentUser)
        {
            CurrentUser = currentUser;
        }

        public DravivelUserBLL CurrentUser { get; }
    }
}
