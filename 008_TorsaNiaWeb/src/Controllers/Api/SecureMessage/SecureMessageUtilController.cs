/*
 * Reads and saves out-of-office auto-reply settings for secure messaging through the preference
 * manager. GET builds an OutOfOfficeModel from four SecureMessaging preference values: enabled,
 * message, start date and end date. POST checks the model and then stores the same four values for
 * the current user's id. The class carries the same PrefAccess attribute with
 * DISABLE_SECURE_MESSAGE as the other secure-messaging controllers.
 */
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.SecureMessage;
using TorsaNia.Web.Util;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.SecureMessage
{
    [PrefAccess(PrefName.DISABLE_SECURE_MESSAGE)]
    public class SecureMessageUtilController : ApiController
    {
        private readonly IPrefMgr prefMgr;
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;

        public SecureMessageUtilController(IPrefMgr prefMgr, [CurrentUser] DravivelUserBLL currentUser,IHTTPResponseMaker responseMaker)
        {
            this.prefMgr = prefMgr;
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
        }

        #region Out of office
        [HttpGet]
        [Route("api/securemessageutil/outofoffice")]
        public HttpResponseMessage GetOutOfOffice()
        {
            var res = new OutOfOfficeModel
            {
                Enabled = prefMgr.SecureMessaging.EnableOutOfOfficeReply,
                Message = prefMgr.SecureMessaging.OutOfOfficeReplyMessage,
                StartDate = prefMgr.SecureMessaging.OutOfOfficeStartDate,
                EndDate = prefMgr.SecureMessaging.OutOfOfficeEndDate
            };
            return responseMaker.CreateOkResponse(this.Request, res);
        }

        [HttpPost]
        [Route("api/securemessageutil/outofoffice")]
        public HttpResponseMessage SetOutOfOffice(OutOfOfficeModel model)
        {
            // Both the model-binding state and the model's own Validate must pass, otherwise a bad
            // request is returned and no preference is written.
            if (!ModelState.IsValid || !model.Validate())
                return responseMaker.CreateBadRequestResponse(this.Request, model, this.ModelState);

            // Each setting is written by a separate call keyed to the current user's
            // DravivelUserId, which must have a value.
            prefMgr.SecureMessaging.SetEnableOutOfOfficeReplyForUser(model.Enabled, currentUser.DravivelUserId.Value);
            prefMgr.SecureMessaging.SetOutOfOfficeReplyMessageForUser(model.Message, currentUser.DravivelUserId.Value);
            prefMgr.SecureMessaging.SetOutOfOfficeStartDateForUser(model.StartDate, currentUser.DravivelUserId.Value);
            prefMgr.SecureMessaging.SetOutOfOfficeEndDateForUser(model.EndDate, currentUser.DravivelUserId.Value);

            // The submitted model is echoed back as sent; the preferences are not read again.
            return responseMaker.CreateOkResponse(this.Request, model);
        }

        #endregion
    }
}
