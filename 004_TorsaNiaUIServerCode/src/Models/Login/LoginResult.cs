namespace TorsaNia.UI.Server.Models.Login
{
    /// <summary>
    /// The token on success, else the messages to show on the login form.
    /// </summary>
    public class LoginResult
    {
        public bool Success { get; set; }

        public string Jwt { get; set; }

        public string UserName { get; set; }

        public List<string> Errors { get; set; } = new List<string>();
    }
}
