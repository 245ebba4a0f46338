/*
 * Runs the UI server's sign-in and sign-out. A posted login form gets the server's client id,
 * secret and two-factor setting added from PAOptions and goes to the Web API's login call. On
 * success the returned token is stored as a cookie and the user is sent to the application root;
 * otherwise the form is shown again with the errors.
 */
using Microsoft.AspNetCore.Mvc;
using TorsaNia.UI.Server.Code.API;
using TorsaNia.UI.Server.Code.Options;
using TorsaNia.UI.Server.Models.Login;

namespace TorsaNia.UI.Server.Controllers
{
    /// <summary>
    /// Signs the user in against the Web API and keeps the token in the "prefs" cookie.
    /// </summary>
    public class HomeController : Controller
    {
        private readonly IApiClientHelper apiClientHelper;
        private readonly PAOptions options;

        public HomeController(IApiClientHelper apiClientHelper, PAOptions options)
        {
            this.apiClientHelper = apiClientHelper;
            this.options = options;
        }

        [HttpGet]
        public IActionResult Login() => View(new LoginModel());

        [HttpPost]
        public async Task<IActionResult> Login(LoginModel model)
        {
            // Set on every post, so any values the form sent for these three are replaced by
            // configuration.
            model.ClientId = options.ServerUIClientId;
            model.ClientSecret = options.ServerUISecret;
            model.TokenRequired = options.Use2FA;

            // If the API cannot be reached, the result is a failed one carrying the exception
            // message, so the form shows it like any other login error.
            LoginResult result;
            try
            {
                result = await apiClientHelper.LoginAsync("login", model);
            }
            catch (HttpRequestException e)
            {
                // The Web API could not be reached at all.
                result = new LoginResult();
                result.Errors.Add(e.Message);
            }

            if (result.Success)
            {
                Response.AddJwtCookie(result.Jwt);
                return Redirect("~/");
            }

            // On failure the same model is rendered again, so the typed user name stays on the
            // form.
            ViewBag.Errors = result.Errors;
            return View(model);
        }

        public IActionResult Logout()
        {
            // Sign-out only removes the cookie; the login view is rendered directly, not
            // redirected to.
            Response.Cookies.Delete("prefs");
            return View(nameof(Login), new LoginModel());
        }
    }
}
