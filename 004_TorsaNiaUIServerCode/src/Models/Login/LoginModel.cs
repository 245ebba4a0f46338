namespace TorsaNia.UI.Server.Models.Login
{
    /// <summary>
    /// The login form's fields, posted to the Web API's api/login with the UI server's client id
    /// and secret.
    /// </summary>
    public class LoginModel
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string Token { get; set; }

        public bool TokenRequired { get; set; }

        public string ClientId { get; set; }

        public string ClientSecret { get; set; }
    }
}
