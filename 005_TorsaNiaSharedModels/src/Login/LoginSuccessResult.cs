/*
 * Holds the token and user name returned for a successful login.
 */
namespace TorsaNia.Shared.Models.Login
{
    public class LoginSuccessResult
    {
        public string Token { get; set; }

        public string UserName { get; set; }
    }
}
