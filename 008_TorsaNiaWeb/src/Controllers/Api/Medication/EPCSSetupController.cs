/*
 * Runs a two-step, two-person workflow that turns EPCS authorization on or off for a provider.
 * StartConfirm checks the initiator's credential and the confirming and target users. It then
 * sends a Confirm challenge to the confirming user through HidApproveSvc and stores a
 * ConfirmStorage record as JSON under a new GUID key, which it returns. CompleteConfirm finds that
 * record by key and requires the same initiator. It then checks the challenge status, and only
 * once the challenge is Complete does it write the audit event, set the target's EpcsAuthorized
 * flag and delete the record before committing. Confirmers lists the users the service offers as
 * confirmers for the current user.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Medication.EPCS;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using Newtonsoft.Json;
using TorsaNia.Web.Models.Medication;
using TorsaNia.Web.Models.User;
using TorsaNia.Web.Util;
using TorsaNia.Web.Util.Http;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.Shared.Validation;
using SelveMex.Common.Shared;
using SelveMex.Common.BLL.Util;
using SelveMex.Common.BLL.AuditTrail;

namespace TorsaNia.Web.Controllers.Api.Medication
{
    public class EPCSSetupController : ApiController
    {
        private readonly EPCSAuthSvc epcsAuthSvc;
        private readonly DravivelUserBLL currentUser;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IPrefMgr prefMgr;
        private readonly IEntityFinder finder;
        private readonly HidApproveSvc approveSvc;
        private readonly UserIdentityConfirmSvc userIdentitySvc;
        private readonly IEntityFactory entityFactory;
        private readonly ITransFactory transFactory;
        private readonly IAppAuditHelper appAuditHelper;

        public EPCSSetupController(
            EPCSAuthSvc epcsAuthSvc,
            [CurrentUser] DravivelUserBLL currentUser,
            IHTTPResponseMaker responseMaker,
            IPrefMgr prefMgr,
            IEntityFinder finder,
            HidApproveSvc approveSvc,
            UserIdentityConfirmSvc userIdentitySvc,
            IEntityFactory entityFactory,
            ITransFactory transFactory,
            IAppAuditHelper appAuditHelper)
        {
            this.epcsAuthSvc = epcsAuthSvc;
            this.currentUser = currentUser;
            this.responseMaker = responseMaker;
            this.prefMgr = prefMgr;
            this.finder = finder;
            this.approveSvc = approveSvc;
            this.userIdentitySvc = userIdentitySvc;
            this.entityFactory = entityFactory;
            this.transFactory = transFactory;
            this.appAuditHelper = appAuditHelper;
        }

        [HttpGet]
        [Route("api/EPCSSetup/Confirmers")]
        public HttpResponseMessage Confirmers()
        {
            // The service is asked for confirmers by the current user's id, and each result is
            // wrapped in a DravivelUserModel for the response. Reading DravivelUserId.Value throws
            // if the current user has no id.
            var users = epcsAuthSvc.GetAllEPCSConfirmers(currentUser.DravivelUserId.Value).Select(u =>
            {
                return new DravivelUserModel(u);
            }).ToList();

            return responseMaker.CreateOkResponse(Request, users);
        }

        [HttpPost]
        [Route("api/EPCSSetup/StartConfirm")]
        public async Task<HttpResponseMessage> StartConfirm(StartEPCSAuthConfirmModel model)
        {
            // Only the model's Validate is checked here, not ModelState.
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, null);
            }

            // The initiator's credential is confirmed before any user is loaded, so a bad
            // credential gives a 400 before either user id is looked up.
            if (!userIdentitySvc.ConfirmIdentity(model.InitiatorCredential, false))
            {
                return responseMaker.CreateBadRequestResponse(Request, "Invalid Initiator Credential.");
            }

            var confirmingUser = finder.SafeLoad<DravivelUserBLL>(model.ConfirmingUserId.Value);
            if (confirmingUser == null)
            {
                return responseMaker.CreateNotFoundResponse<DravivelUserBLL>(Request, model.ConfirmingUserId.Value);
            }

            // The confirming user must have EPCS authorization enabled in the security
            // preferences, otherwise the request gets a 403.
            if (!prefMgr.Security.GetAuthorizeEPCSForUser(model.ConfirmingUserId.Value))
            {
                return responseMaker.CreateForbiddenResponse(Request, "The confirming user does not have EPCS authorization enabled.");
            }

            var targetUser = finder.SafeLoad<DravivelUserBLL>(model.TargetUserId.Value);
            if (targetUser == null)
            {
                return responseMaker.CreateNotFoundResponse<DravivelUserBLL>(Request, model.TargetUserId.Value);
            }

            // GetValueOrDefault turns a null IsProvider into false, so a user whose provider flag
            // is unset is refused in the same way as a non-provider.
            if (!targetUser.IsProvider.GetValueOrDefault())
            {
                return responseMaker.CreateForbiddenResponse(Request, "The target user must be a provider.");
            }

            // For a target named First Last this gives "Confirm EPCS Privileges for First Last.",
            // the text sent with the challenge.
            var confirmMessage = "Confirm EPCS Privileges for " + targetUser.FirstName + " " + targetUser.LastName + ".";

            var res = await approveSvc.SubmitProviderChallenge(confirmingUser, ChallengeType.Confirm, confirmMessage, null, true);
            // CheckForErrors turns a reported error into a ready response, and any non-null
            // response ends the request.
            var errorRes = responseMaker.CheckForErrors(Request, res.Error);
            if (errorRes != null)
            {
                return errorRes;
            }
            // A result that reports failure without an error becomes a generic 500.
            if (!res.Result.Success)
            {
                return responseMaker.CreateServerErrorResponse(Request, "System error.  If this continues, please contact support.");
            }

            // The challenge's notification token is kept with the record so CompleteConfirm can
            // check the status of the same challenge later. The initiator id is taken from the
            // current user, not from the request.
            var confirm = new ConfirmStorage(currentUser.DravivelUserId.Value, res.Result.ClientNotificationToken, model);

            // The record is saved as JSON with its GUID as the key, and the key returned to the
            // client is the only handle CompleteConfirm accepts.
            var dravivelStorage = entityFactory.Create<DravivelStorageBLL>();
            dravivelStorage.Storage = JsonConvert.SerializeObject(confirm);
            dravivelStorage.Key = confirm.Id;
            dravivelStorage.Save();

            return responseMaker.CreateOkResponse(Request, dravivelStorage.Key);
        }

        [HttpPost]
        [Route("api/EPCSSetup/CompleteConfirm")]
        public async Task<HttpResponseMessage> CompleteConfirm(CompleteEPCSAuthConfirmModel model)
        {
            if (!model.Validate())
            {
                return responseMaker.CreateBadRequestResponse(Request, model, null);
            }

            // Records are matched on the KEY column. No match gives a 404, and more than one match
            // gives a 400, because the code below needs exactly one record.
            var findStorageRes = finder.Search<DravivelStorageBLL>(string.Empty, new Predicate("KEY", Operator.EQUALS, model.Id));
            if (findStorageRes.Count == 0)
            {
                return responseMaker.CreateNotFoundResponse(Request, "Could not find EPCS Confirm with Id " + model.Id + ".");
            }
            if (findStorageRes.Count > 1)
            {
                return responseMaker.CreateBadRequestResponse(Request, "Error processing request.");
            }

            var confirm = JsonConvert.DeserializeObject<ConfirmStorage>(findStorageRes[0].Storage);
            // A record that does not deserialize to a ConfirmStorage, or whose stored Id differs
            // from the requested one, is rejected.
            if (confirm == null || confirm.Id != model.Id)
            {
                return responseMaker.CreateBadRequestResponse(Request, "Invalid confirmation request.");
            }
            // Holding the key is not enough: any user other than the initiator gets a 403.
            if (confirm.InitiatorId != currentUser.DravivelUserId.Value)
            {
                return responseMaker.CreateForbiddenResponse(Request, "Only the initiating user may complete this confirmation.");
            }

            // The target and confirming users come from the stored record, not from the completion
            // request, so the same two users checked at start are the ones used here.
            var targetUser = finder.SafeLoad<DravivelUserBLL>(confirm.TargetUserId.Value);
            if (targetUser == null)
            {
                return responseMaker.CreateNotFoundResponse<DravivelUserBLL>(Request, confirm.TargetUserId.Value);
            }

            var confirmingUser = finder.SafeLoad<DravivelUserBLL>(confirm.ConfirmingUserId.Value);
            if (confirmingUser == null)
            {
                return responseMaker.CreateNotFoundResponse<DravivelUserBLL>(Request, confirm.ConfirmingUserId.Value);
            }

            // The challenge status is looked up with the stored notification token for the
            // confirming user.
            var statusRes = await approveSvc.GetStatus(confirmingUser, confirm.ClientNotificationToken, ChallengeType.Confirm, true);
            var errorRes = responseMaker.CheckForErrors(Request, statusRes.Error);
            if (errorRes != null)
            {
                return errorRes;
            }
            if (!statusRes.Result.Success)
            {
                return responseMaker.CreateServerErrorResponse(Request, "System error.  If this continues, please contact support.");
            }

            // Any status other than Complete is returned as a 200 with that status and nothing is
            // changed or deleted, so the same key can be submitted again later.
            if (statusRes.Result.Status != ChallengeStatus.Complete)
            {
                return responseMaker.CreateOkResponse(Request, new CompleteEPCSAuthConfirmStatusModel(statusRes.Result.Status));
            }

            // The authorize-or-deauthorize choice comes from this completion request. For example,
            // with Authorize false and reason "left practice" the message reads "EPCS Deauthorized
            // for First Last.  Reason: left practice".
            var auditMessage = model.Authorize ? "EPCS Authorized for " + targetUser.FirstName + " " + targetUser.LastName + "." : "EPCS Deauthorized for " + targetUser.FirstName + " " + targetUser.LastName + ".";
            auditMessage += !model.Authorize ? "  Reason: " + model.DeAuthorizeReason : "";
            // The audit entry and the user save share this transaction, and nothing is committed
            // until Commit runs.
            using (var trans = transFactory.CreateTrans())
            {
                appAuditHelper.LogEvent(trans, AppAuditEvent.EPCS_ADMINISTRATIVE_ACTION_PERFORMED, auditMessage);

                targetUser.EpcsAuthorized = model.Authorize;
                targetUser.Save(trans);

                // Once the record is deleted, a second completion with the same key finds nothing
                // and gets a 404.
                findStorageRes[0].Delete();

                trans.Commit();
            }

            return responseMaker.CreateOkResponse(Request, new CompleteEPCSAuthConfirmStatusModel(statusRes.Result.Status));
        }
    }

    /// <summary>
    /// Holds the JSON-serialized state that links StartConfirm to CompleteConfirm. Json.NET uses
    /// the parameterless constructor to rebuild it, and StartConfirm uses the other constructor to
    /// create it.
    /// </summary>
    public class ConfirmStorage
    {
        public ConfirmStorage()
        {

        }

        public ConfirmStorage(int initiatorId, string clientNotificationToken, StartEPCSAuthConfirmModel model)
        {
            // Each start creates a new GUID, so repeated starts produce separate records, each
            // completed on its own.
            this.Id = Guid.NewGuid().ToString();
            this.ClientNotificationToken = clientNotificationToken;
            this.InitiatorId = initiatorId;
            this.ConfirmingUserId = model.ConfirmingUserId;
            this.TargetUserId = model.TargetUserId;
        }

        public string Id { get; set; }
        public int InitiatorId { get; set; }
        public int? ConfirmingUserId { get; set; }
        public int? TargetUserId { get; set; }
        public string ClientNotificationToken { get; set; }
    }
}
