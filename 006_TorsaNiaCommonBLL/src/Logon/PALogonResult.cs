/*
 * Logon outcome code, plus the user, which is set only on NoProblem.
 */
using SelveMex.Common.BLL.User;

namespace TorsaNia.Common.BLL.Logon
{
    public class PALogonResult
    {
        public DravivelUserBLL User { get; set; }

        public LogonResult Result { get; set; }
    }
}
