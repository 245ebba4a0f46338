namespace TorsaNia.Web.Models.Account
{
    public class LoginOptionsModel
    {
        /// <summary>
        /// The title of the login page, e.g. "TorsaNia 6.0"
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Should two-factor authentication be used to log in?
        /// </summary>
        public bool Use2FA { get; set; }
    }
}
