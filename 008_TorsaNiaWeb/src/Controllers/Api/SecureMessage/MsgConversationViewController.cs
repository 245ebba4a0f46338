/*
 * Serves list views of secure-message conversations: the current user's conversations in pages,
 * conversation checks for an encounter, an owner check for restricted conversations, and all of a
 * patient's conversations. Both list endpoints end in ApplyRestrictedCheckAndConvert, which runs
 * the restricted check on the views and then maps each one to a model with a CanAccess flag. The
 * two encounter endpoints first ask accessCheck.Encounter whether the current user may see the
 * encounter and return a forbidden response when it is refused. The current user's DravivelUserId
 * must have a value for that check.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.RestrictedAccess;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared.DI;
using EvmeTra.WebAPI.Common.Util.Http;
using TorsaNia.Web.Models.SecureMessage;
using TorsaNia.Web.Util;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using SelveMex.Common.BLL.Prefs;

namespace TorsaNia.Web.Controllers.Api.SecureMessage
{
    [PrefAccess(PrefName.DISABLE_SECURE_MESSAGE)]
    public class MsgConversationViewController : ApiController
    {
        private readonly MsgConverstationViewSvc msgConversationViewSvc;
        private readonly IRestrictedAccessCache restrictedAccessCache;
        private readonly IHTTPResponseMaker responseMaker;
        private readonly IEntityFinder entityFinder;
        private readonly IAccessCheck accessCheck;
        private readonly DravivelUserBLL currentUser;

        public MsgConversationViewController(MsgConverstationViewSvc msgConversationViewSvc,
            IRestrictedAccessCache restrictedAccessCache,
            IHTTPResponseMaker responseMaker, IEntityFinder entityFinder, IAccessCheck accessCheck, [CurrentUser] DravivelUserBLL currentUser)
        {
            this.msgConversationViewSvc = msgConversationViewSvc;
            this.restrictedAccessCache = restrictedAccessCache;
            this.responseMaker = responseMaker;
            this.entityFinder = entityFinder;
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
        }

        public HttpResponseMessage Get([FromUri]MsgConversationViewSearchArgs viewSearchArgs)
        {
            // When the arguments fail their own Validate, the response is a bad request and no
            // search runs.
            if (!viewSearchArgs.Validate())
                return responseMaker.CreateBadRequestResponse(this.Request, viewSearchArgs);

            // Sorting is newest first and happens before paging. Page is 1-based, so Page 3 with
            // PageSize 20 skips 40 rows and returns rows 41 to 60.
            var views = msgConversationViewSvc.GetMyConversations(viewSearchArgs.GetArgs()).OrderByDescending(t => t.CreateDate).Skip((viewSearchArgs.Page.Value - 1) * viewSearchArgs.PageSize.Value).Take(viewSearchArgs.PageSize.Value).ToList();

            return ApplyRestrictedCheckAndConvert(views);
        }

        [HttpGet]
        [Route("api/MsgConversationView/{encounterId:int}/HasAssociatedMessages")]
        public HttpResponseMessage EncounterHasAssociatedMessages([FromUri]int encounterId)
        {
            if (accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value))
            {
                var associatedMessages = msgConversationViewSvc.GetEncounterConversations(encounterId);
                // Only a boolean for whether any conversation exists is returned, never the
                // conversations.
                return responseMaker.CreateOkResponse(this.Request, associatedMessages.Any());
            }
            return responseMaker.CreateForbiddenResponse(this.Request, "You do not have access to this encounter");
        }

     
        [HttpGet]
        [Route("api/MsgConversationView/{encounterId:int}/UnreadMessageCount")]
        public HttpResponseMessage EncounterUnreadMessageCount([FromUri]int encounterId)
        {
            if (accessCheck.Encounter(encounterId, currentUser.DravivelUserId.Value))
            {
                // Of the service's result, only UnreadUserMessagesCount is sent back.
                return responseMaker.CreateOkResponse(this.Request, msgConversationViewSvc.GetOpenConversationsCountForEncounter(encounterId).UnreadUserMessagesCount);
            }
            return responseMaker.CreateForbiddenResponse(this.Request, "You do not have access to this encounter");
        }

        [HttpGet]
        [Route("api/MsgConversationView/{msgConversationId:int}/CanDoRestrictedToOwner")]
        public HttpResponseMessage CanDoRestrictedToOwner([FromUri] int msgConversationId)
        {
            // A conversation id that does not load gives a not-found response before any owner
            // check.
            var conv = entityFinder.SafeLoad<MsgConversationBLL>(msgConversationId);
            if (conv == null)
                return responseMaker.CreateNotFoundResponse<MsgConversationBLL>(this.Request, msgConversationId);
            // The decision rests only on the conversation's owner user id, which is passed to the
            // service.
            var result = msgConversationViewSvc.CanDoRestrictedToOwner(conv.OwnerDravivelUserId);
            return responseMaker.CreateOkResponse(this.Request, result);
        }

        [HttpGet]
        [Route("api/MsgConversationView/forPatient/{patientId:int}")]
        public HttpResponseMessage GetForPatient([FromUri] int patientId)
        {
            // Unlike Get, this list has no paging and no argument validation, and it returns every
            // conversation for the patient, newest first.
            var views = msgConversationViewSvc.GetPatientConversations(patientId).OrderByDescending(t => t.CreateDate).ToList();
            return ApplyRestrictedCheckAndConvert(views);
        }

        private HttpResponseMessage ApplyRestrictedCheckAndConvert(List<MsgConversationView> views)
        {
            // The return value is not kept, so the check acts on the listed view objects
            // themselves before they are mapped.
            views.ApplyRestrictedCheck(restrictedAccessCache);
            return responseMaker.CreateOkResponse(
                this.Request,
                views.Select(c => new MsgConversationViewModel(c)
                {
                    CanAccess = PatientRestrictedAccessHelper.CheckRestricted(c, true).GetValueOrDefault()
                })
            );
        }
    }
}
