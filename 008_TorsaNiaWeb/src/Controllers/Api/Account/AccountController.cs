/*
 * Serves account endpoints for the signed-in user: checking a credential, reporting whether a PIN
 * is registered, and changing the PIN. Each action hands the work to an injected service and
 * passes the outcome to the response maker, which builds the status code and body. The PIN actions
 * both work on the request's user object, which is injected through the CurrentUser attribute.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Web.Models.Account;
using SelveMex.Common.BLL.User;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.AuditTrail;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Util.Http;
using System.Security.Claims;
using System.Web;
using System.Web.Http;
using System.Web.Http.Routing;
using System.Net.Http;
using Microsoft.Owin.Security;

namespace TorsaNia.Web.Controllers.Api.Account
{
    public class AccountController : ApiController
    {
        private readonly PasswordHelper passwordHelper;
        private readonly IAppAuditHelper auditHelper;
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly UserIdentityConfirmSvc userIdentitySvc;
        private readonly UserPINSvc pinSvc;
        private readonly IPrefMgr prefMgr;

        public AccountController(
            PasswordHelper passwordHelper,
            IAppAuditHelper auditHelper,
            [CurrentUser] DravivelUserBLL currentUser,
            IHTTPResponseMaker responseMaker,
            UserIdentityConfirmSvc userIdentitySvc,
            UserPINSvc pinSvc,
            IPrefMgr prefMgr)
        {
            this.passwordHelper = passwordHelper;
            this.auditHelper = auditHelper;
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.userIdentitySvc = userIdentitySvc;
            this.pinSvc = pinSvc;
            this.prefMgr = prefMgr;
        }

        [HttpGet]
        [Route("api/account/confirmidentity")]
        public HttpResponseMessage ConfirmIdentity(string credential)
        {
            // The boolean from ConfirmIdentity is sent back in a 200 body whether it is true or
            // false, so callers must read the body rather than the status code to learn whether
            // the credential matched.
            return this.responseMaker.CreateOkResponse(Request, this.userIdentitySvc.ConfirmIdentity(credential, false));
        }

        [HttpGet]
        [Route("api/account/pinregistered")]
        public HttpResponseMessage PinRegistered()
        {
            // As with ConfirmIdentity, a false answer is still a 200 response carrying false.
            return this.responseMaker.CreateOkResponse(Request, currentUser.IsPinRegistered());
        }

        [HttpPut]
        [PrefAccess(PrefName.DravivelUserPINVerificationEnabled)]
        [Route("api/account/updatepin")]
        public HttpResponseMessage UpdatePin(UpdatePINModel model)
        {
            // Both model binding and the model's own Validate must pass, and either failure
            // returns a 400 that carries the model and ModelState.
            if (!ModelState.IsValid || !model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            // The new PIN, the confirmation and the password are copied unchanged onto the service
            // argument, and no comparison between them is made here.
            var arg = new UpdatePINArg();
            arg.NewPin = model.NewPin;
            arg.ConfirmPin = model.ConfirmPin;
            arg.Password = model.Password;

            // The minimum PIN length is read from the security preferences on every call, so a
            // change to that preference applies to the next request.
            var result = pinSvc.UpdatePIN(currentUser, arg, prefMgr.Security.MinPinLength);

            if (!result.Success)
            {
                // A failed update returns the service result itself as the 400 body, with no
                // ModelState.
                return responseMaker.CreateBadRequestResponse(Request, result, null);
            }

            // Success returns a 200 with no payload.
            return responseMaker.CreateOkResponse(Request, null);
        }
    }
}
