/*
 * Handles anonymous sign-in over three POST routes: password, P5 and SAML2. Each route is gated by
 * its own config switch and then passed into LoginCommon. LoginCommon checks the client IP, then
 * the client id and secret, then model validity, runs the type-specific logon, and on success
 * returns a JWT with the user name. On failure it logs a config hint for an unexpected token,
 * writes a LogonFailed audit row in its own committed transaction, and returns a 400 whose text
 * comes from GetMsg. GetProductName and GetLogonArgs branch on the concrete model type, and
 * GetProductName throws for any type it does not list.
 */
using System;
using System.Net.Http;
using System.Security.Principal;
using System.Web;
using System.Web.Http;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.AuditTrail;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.User;
using TorsaNia.Common.BLL.Logon;
using TorsaNia.Shared.Models.Login;
using TorsaNia.Web.Models.Login;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.Config;
using TorsaNia.Web.Util.Http;
using TorsaNia.Web.Util.Jwt;
using EvmeTra.WebAPI.Common.Util.Http;
using Microsoft.Extensions.Logging;

namespace TorsaNia.Web.Controllers.Api.Account
{
    public partial class LoginController : ApiController
    {
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IConfigOptions configOptions;
        private readonly ILogonHelper logonHelper;
        /// <summary>
        /// Builds the token returned on success from the logged-on user object, not from anything
        /// in the request model.
        /// </summary>
        private readonly JwtTokenMaker jwtTokenMaker;
        private readonly ITransFactory transFactory;
        private readonly IEntityFactory entityFactory;
        private readonly ILogger<LoginController> logger;

        public LoginController(IHTTPResponseMaker responseMaker, IConfigOptions configOptions, ILogonHelper logonHelper, JwtTokenMaker jwtTokenMaker, ITransFactory transFactory, IEntityFactory entityFactory, Microsoft.Extensions.Logging.ILogger<LoginController> logger)
        {
            this.responseMaker = responseMaker;
            this.configOptions = configOptions;
            this.logonHelper = logonHelper;
            this.jwtTokenMaker = jwtTokenMaker;
            this.transFactory = transFactory;
            this.entityFactory = entityFactory;
            this.logger = logger;
        }

        [HttpPost]
        [Route("api/login")]
        [AllowAnonymous]
        public HttpResponseMessage Login(LoginModel model)
        {
            // The switch is checked before the IP, client or credential checks, so a disabled
            // login type answers 403 without looking at the request.
            if (configOptions.EnablePasswordAuth == false)
            {
                logger.LogError("Configuration Error. P5 Auth is not enabled.");
                return responseMaker.CreateForbiddenResponse(Request);
            }
            // Replaces any TokenRequired value the client sent with the server's 2FA setting, so
            // the caller cannot choose whether a token is required.
            model.TokenRequired = configOptions.Use2FA;
            return LoginCommon(model);
        }

        [HttpPost]
        [Route("api/login/p5")]
        [AllowAnonymous]
        public HttpResponseMessage Login(P5LoginModel model)
        {
            // P5 requests skip the TokenRequired step; GetLogonArgs turns two-factor auth off for
            // them and passes the nonce instead.
            if (configOptions.EnableP5Auth == false)
            {
                logger.LogError("Configuration Error. P5 Auth is not enabled.");
                return responseMaker.CreateForbiddenResponse(Request);
            }
            return LoginCommon(model);
        }

        [HttpPost]
        [Route("api/login/SAML2")]
        [AllowAnonymous]
        public HttpResponseMessage LoginSAML2(SAML2LoginModel model)
        {
            // SAML2 requests go straight to the shared path without any token setting being
            // applied here.
            if (configOptions.EnableSAML2Auth == false)
            {
                logger.LogError("Configuration Error. SAML2 Auth is not enabled.");
                return responseMaker.CreateForbiddenResponse(Request);
            }
            return LoginCommon(model);
        }

        /// <summary>
        /// The order of checks matters. A blocked IP gets 403 before the client id, secret or user
        /// fields are looked at. A wrong client id or secret gets a 400 with a generic support
        /// message, and only the ClientId is written to the log.
        /// </summary>
        [NonAction]
        public HttpResponseMessage LoginCommon(ILoginModel model)
        {
            //IP address
            if (!IPHelper.IpAddressAllowed(Request, configOptions, logger))
            {
                return responseMaker.CreateForbiddenResponse(Request);
            }

            //check our credentials
            if (!model.VerifyClientIdAndSecret(configOptions))
            {
                logger.LogError("Configuration Error. Unexpected ClientId/Secret {@Info}.", new { model.ClientId });
                // you do not have the right credentials!!
                return responseMaker.CreateBadRequestResponse(Request, "Configuration Error.  Please contact support.");
            }

            // Both the binder's ModelState and the model's own Validate must pass. Otherwise the
            // 400 carries the model and ModelState errors instead of a logon message.
            if (ModelState.IsValid && model.Validate())
            {
                // do the logon
                var res = DoSpecificLogon(model);
                // User is treated as non-null on success, and only this branch reads it.
                if (res.Result == LogonResult.Successful)
                {
                    var jwt = jwtTokenMaker.Make(res.User!);
                    var okResult = new LoginSuccessResult
                    {
                        Token = jwt,
                        UserName = res.User!.UserName
                    };

                    return responseMaker.CreateOkResponse(Request, okResult);
                }
                // Only failed attempts reach the config log and the audit row; a successful logon
                // returns above without writing an audit entry from this method.
                LogConfigError(res);
                LogAttemptInAudit(res, model.UserIdentifier, GetProductName(model));
                return responseMaker.CreateBadRequestResponse(Request, GetMsg(res.Result));
            }

            return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
        }

        /// <summary>
        /// Maps the concrete model type to the product label used in audit text; for example, a
        /// SAML2LoginModel gives "TorsaNia:SAML2". Any other ILoginModel type throws, both here and
        /// where GetLogonArgs and LogAttemptInAudit use the label.
        /// </summary>
        [NonAction]
        public static string GetProductName(ILoginModel model)
        {
            if (model is LoginModel)
            {
                return "TorsaNia:Cookie";
            }
            if (model is SAML2LoginModel)
            {
                return "TorsaNia:SAML2";
            }
            if (model is P5LoginModel)
            {
                return "P5 Interop";
            }
            throw new Exception("Unexpected model type");
        }

        [NonAction]
        public void LogConfigError(PALogonResult paLogonResult)
        {
            // Only UnexpectedToken gets this extra log entry; every other result is reported
            // through the audit row and the response message alone.
            if (paLogonResult.Result == LogonResult.UnexpectedToken)
            {
                logger.LogError("Configuration Error. User has provided a token and API was expecting no token.  Server.UI and Dravivel.Web must both have the same setting for 2FA.");
            }
        }

        [NonAction]
        public void LogAttemptInAudit(PALogonResult logRes, string userIdentifier, string product)
        {
            var ip = IPHelper.GetClientIp(Request);

            var auditMessage = $"User: {userIdentifier}   Address: {ip}   Result: {logRes.Result}   Product:{product}";

            // log the attempt even though we have not signed in
            using var trans = transFactory.CreateTrans();
            var entry = entityFactory.Create<AppAuditBLL>();
            entry.AppAuditEvent = AppAuditEvent.LogonFailed;
            entry.AdditionalInfo = auditMessage;
            // No user is signed in at this point, so a generic "TorsaNia" identity with no roles
            // stamps the audit row's common fields.
            var genericPrincipal = new GenericPrincipal(new GenericIdentity("TorsaNia"), null);
            entry.CommonFieldsSetter = new CommonFieldsSetter(genericPrincipal);
            entry.Save(trans);
            trans.Commit();
        }

        /// <summary>
        /// Base fields come from LoginModelBase. AuditInfo reads the host address through
        /// HttpContext.Current, and that part is empty when there is no current context. Password
        /// logins follow the 2FA setting and pass the user's token, while P5 logins disable 2FA and
        /// send the nonce. A model of any other type leaves those fields as the args object was
        /// created.
        /// </summary>
        [NonAction]
        public LogonPasswordHelperArgs GetLogonArgs(LoginModelBase model)
        {
            var args = new LogonPasswordHelperArgs
            {
                UserName = model.UserName,
                Password = model.Password,
                AuditInfo = "UserName: " + model.UserName + " IP Address: " + HttpContext.Current?.Request.UserHostAddress + "  Product: " + GetProductName(model)
            };

            if (model is LoginModel loginModel)
            {
                args.DoTwoFactorAuth = configOptions.Use2FA;
                args.TwoFacToken = loginModel.Token;
                args.UseNonce = false;
            }
            if (model is P5LoginModel p5LoginModel)
            {
                args.DoTwoFactorAuth = false;
                args.UseNonce = true;
                args.Nonce = p5LoginModel.Nonce;
            }

            return args;
        }

        [CoverageExclude]
        [NonAction]
        public string GetMsg(LogonResult result)
        {
            switch (result)
            {
                case LogonResult.Disabled:
                    return "Account Disabled";
                case LogonResult.Locked:
                    return "Account Locked";
                case LogonResult.InvalidPassword:
                case LogonResult.InvalidToken:
                    return configOptions.Use2FA ? "Invalid User Name, Password, or Token" : "Invalid User Name or Password";
                case LogonResult.PasswordExpired:
                    return "Password expired.";
                case LogonResult.PANotEnabled:
                    return "TorsaNia Not Enabled";
                case LogonResult.PANoWebAccess:
                    return "Your password does not support web login.  Please contact your Administrator";
                case LogonResult.UnexpectedToken:
                    return "Error: PA-0001 - Please contact your Administrator";
                case LogonResult.UnexpectedSAML2:
                    return "Error: PA-0002 - Please contact your Administrator";
                case LogonResult.UnexpectedP5Logon:
                    return "Error: PA-0003 - Please contact your Administrator";
                case LogonResult.UnexpectedPasswordLogon:
                    return "Error: PA-0004 - Please contact your Administrator";
                case LogonResult.MissingNonce:
                    return "Missing Nonce";
                case LogonResult.InvalidNonce:
                    return "Invalid Nonce";
                case LogonResult.UnexpectedPINLogon:
                    return "Error: PA-0005 - Please contact your Administrator";
                default:
                    throw new Exception($"Unexpected LogonResult: {result}");
            }
        }
    }
}
