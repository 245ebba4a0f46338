/*
 * Exposes secure-message conversations over Web API: starting conversations singly or in one
 * shared transaction per batch, replying, linking a conversation to an encounter, marking messages
 * read or unread, recalling messages, closing, reopening and reassigning. Each action loads the
 * conversation or message first, then runs its access checks before changing anything. The checks
 * cover sender or owner identity through the proxy checker, encounter access, and the patient's
 * restricted and division access through CheckRestrictedAndDivAccess. Only then are fields changed
 * and the entity passed to the save helper, whose callback builds the response model. The base
 * class's plain create, update and search routes are closed.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Encounter;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Validation;
using TorsaNia.Common.BLL.SecureMessage;
using TorsaNia.Common.BLL.Util.Html;
using TorsaNia.Web.Controllers;
using TorsaNia.Web.Models.Patient;
using TorsaNia.Web.Models.SecureMessage;
using TorsaNia.Web.Util;
using EvmeTra.WebAPI.Common.Controllers;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Util.Http;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.ModelBinding;

namespace TorsaNia.Web.Controllers.Api.SecureMessage
{
    [PrefAccess(PrefName.SecureMessage)]
    public class MsgConversationController : ApiPagedEntityControllerBase<MsgConversationBLL, MsgConversationModel, MsgConversationSearchArgs>
    {
        /// <summary>
        /// The user making the request; their id feeds every access check and their division
        /// becomes the default division of new conversations.
        /// </summary>
        private readonly SelveMex.Common.BLL.User.DravivelUserBLL currentUser;
        private readonly IAccessCheck accessCheck;
        private readonly MessageAccessChecker messageAccessChecker;
        private readonly ISanitizer sanitizer;
        private readonly ITransFactory transFactory;
        private readonly IPrefMgr prefMgr;
        public MsgConversationController(IEntityFinder finder, IEntityFactory entityFactory, WebApiSaveHelper saveHelper, [CurrentUser] SelveMex.Common.BLL.User.DravivelUserBLL currentUser, IAccessCheck accessCheck, MessageAccessChecker messageAccessChecker, IHTTPResponseMaker responseMaker, ISanitizer sanitizer, ITransFactory transFactory, IPrefMgr prefMgr)
            : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.currentUser = currentUser;
            this.accessCheck = accessCheck;
            this.messageAccessChecker = messageAccessChecker;
            this.sanitizer = sanitizer;
            this.transFactory = transFactory;
            this.prefMgr = prefMgr;
        }

        /// <summary>
        /// Returns method-not-allowed, so conversations are not updated through the base class's
        /// generic PUT; changes go through the named routes below.
        /// </summary>
        public override HttpResponseMessage Put(MsgConversationModel model)
        {
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }

        /// <summary>
        /// Returns method-not-allowed, so conversations are not created through the generic POST;
        /// NewConversation and NewBatchConversation are used instead.
        /// </summary>
        public override HttpResponseMessage Post(MsgConversationModel model)
        {
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }

        /// <summary>
        /// Returns method-not-allowed, so the base search over conversations is not reachable over
        /// HTTP.
        /// </summary>
        public override HttpResponseMessage Get([FromUri] MsgConversationSearchArgs searchArgs)
        {
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }

        [HttpPost]
        [Route("api/msgconversation/{msgConversationId:int}/associatewithencounter/{encounterId:int}")]
        [PrefAccess(PrefName.SecureMessageAssignment)]
        public HttpResponseMessage AssociateWithEncounter([FromUri] int msgConversationId, [FromUri] int encounterId)
        {
            // Links the conversation to the encounter; the shared helper checks that both share a
            // patient.
            return ToggleEncounterAssociation(msgConversationId, encounterId);
        }

        [HttpPost]
        [Route("api/msgconversation/{msgConversationId:int}/DisassociateWithEncounter")]
        [PrefAccess(PrefName.SecureMessageAssignment)]
        public HttpResponseMessage DisassociateWithEncounter([FromUri] int msgConversationId)
        {
            // Passing null clears the encounter link. No encounter checks run, only the
            // conversation's patient and division check.
            return ToggleEncounterAssociation(msgConversationId, null);
        }

        [NonAction]
        public HttpResponseMessage ToggleEncounterAssociation(int msgConversationId, int? encounterId)
        {
            // The routed actions mark this method NonAction, so it stays public but is not exposed
            // as a route of its own. It checks the patient and division stored on the conversation
            // before touching the encounter.
            var conv = finder.SafeLoad<MsgConversationBLL>(msgConversationId);
            if (conv == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgConversationBLL>(Request, msgConversationId);
            }
            var restrictedAndDivCheckResponse = CheckRestrictedAndDivAccess(conv.PatientId.Value, conv.DivisionId.Value);
            if (restrictedAndDivCheckResponse != null)
            {
                return restrictedAndDivCheckResponse;
            }

            if (encounterId != null)
            {
                // Encounter access is checked before the encounter is loaded. A caller without
                // access gets forbidden even when the id does not exist.
                if (!accessCheck.Encounter(encounterId.Value, currentUser.DravivelUserId.Value, true, true))
                {
                    return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this Encounter.");
                }
                var encounter = finder.SafeLoad<EncounterBLL>(encounterId.Value);
                if (encounter == null)
                {
                    return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, encounterId.Value);
                }
                // Rejects linking across patients. For example, a conversation for patient 7 and
                // an encounter for patient 9 gives a bad request and nothing is saved.
                if (encounter.PatientId != conv.PatientId)
                {
                    return responseMaker.CreateBadRequestResponse(Request, "The encounter does not belong to this patient.");
                }
            }

            // The encounter id is stored without changing the conversation's division, unlike new
            // conversations.
            conv.EncounterId = encounterId;
            return saveHelper.Save(conv, Request, () =>
            {
                return new MsgConversationModel(conv);
            });
        }

        [HttpPost]
        [Route("api/msgconversation/newbatchconversation")]
        [PrefAccess(PrefName.SecureMessageAssignment)]
        public HttpResponseMessage NewBatchConversation(List<NewMsgConversationModel> batch)
        {
            // An empty or missing list is rejected before any transaction is opened.
            if (batch == null || batch.Count < 1)
            {
                return responseMaker.CreateBadRequestResponse(Request, "No messages in batch");
            }
            // All items share one transaction. Commit is reached only after every item has
            // validated and returned a success status.
            using (var trans = transFactory.CreateTrans())
            {
                foreach (NewMsgConversationModel item in batch)
                {
                    // ModelState covers the whole request body, so an invalid state fails on the
                    // first item. Item.Validate then checks each item on its own.
                    if (ModelState.IsValid == false || item.Validate() == false)
                    {
                        return responseMaker.CreateBadRequestResponse(Request, item, ModelState);
                    }

                    var response = NewConversation(item, trans);
                    if (response.IsSuccessStatusCode == false)
                    {
                        // Stops at the first failing item and returns its response as is, without
                        // reaching Commit.
                        return response;
                    }
                }
                trans.Commit();
            }
            // A successful batch answers OK with an empty body, not with the created
            // conversations.
            return responseMaker.CreateOkResponse(Request, null);
        }

        [HttpPost]
        [Route("api/msgconversation/newconversation")]
        [PrefAccess(PrefName.SecureMessageAssignment)]
        public HttpResponseMessage NewConversation(NewMsgConversationModel model)
        {
            // The single-item route wraps the shared worker in its own transaction and commits
            // only on a success status code.
            using (var trans = transFactory.CreateTrans())
            {
                var response = NewConversation(model, trans);
                if (response.IsSuccessStatusCode == true)
                {
                    trans.Commit();
                }
                return response;
            }

        }

        [NonAction]
        private HttpResponseMessage NewConversation(NewMsgConversationModel model, TransBLL trans)
        {
            // Shared by both creation routes. It reads the request's ModelState even when called
            // once per batch item.
            if (ModelState.IsValid == false || model.Validate() == false)
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }

            // The sender must be the current user or someone they act as proxy for; otherwise the
            // request is refused with a bad request.
            if (!messageAccessChecker.IsMeOrSomeOneIProxyFor(model.SenderId.Value))
            {
                return responseMaker.CreateBadRequestResponse(Request, "You cannot send on behalf of this sender");
            }

            if (model.EncounterId != null)
            {
                if (!accessCheck.Encounter(model.EncounterId.Value, currentUser.DravivelUserId.Value, true, true))
                {
                    return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this Encounter.");
                }
            }
            
            // The conversation does not exist yet, so the patient check uses the current user's
            // division rather than a stored one.
            HttpResponseMessage restrictedAndDivCheckResponse =
                CheckRestrictedAndDivAccess(model.PatientId.Value, currentUser.DivisionId.Value);
            if (restrictedAndDivCheckResponse != null)
            {
                return restrictedAndDivCheckResponse;
            }

            MsgConversationBLL conv = entityFactory.Create<MsgConversationBLL>();
            conv.OwnerDravivelUserId = model.SenderId;

            // The user's division is only a default. When an encounter is given, the encounter's
            // division replaces it.
            conv.DivisionId = currentUser.DivisionId;
            conv.PatientId = model.PatientId;

            conv.ConversationType = model.ConversationType;
            conv.Subject = model.Subject;

            if (model.EncounterId != null)
            {
                // The encounter was access-checked above, but a missing one still gives not-found
                // here before any message is built.
                var encounter = finder.SafeLoad<EncounterBLL>(model.EncounterId.Value);
                if (encounter == null)
                {
                    return responseMaker.CreateNotFoundResponse<EncounterBLL>(Request, model.EncounterId.Value);
                }
                conv.EncounterId = model.EncounterId;
                conv.DivisionId = encounter.DivisionId;
            }

            // The first message is always from a user to the patient on the conversation. Its
            // recipient is taken from the conversation, so it matches PatientId.
            MsgMessageBLL msg = entityFactory.Create<MsgMessageBLL>();
            msg.SenderType = MsgSenderType.User;
            msg.SenderId = model.SenderId;
            msg.RecipientType = MsgRecipientType.Patient;
            msg.RecipientId = conv.PatientId;

            msg.ResponseAction = model.ResponseAction;
            msg.AutoClose = model.AutoClose;
            // The message body is sanitized before it is stored.
            msg.Message = sanitizer.Sanitize(model.Message);
            // Adding the message to the conversation's collection lets one save persist both,
            // inside the supplied transaction.
            conv.AllMessages.Add(msg);

            return saveHelper.Save(conv, trans, Request, () =>
            {
                return new MsgConversationModel(conv);
            });
        }

        [HttpPost]
        [Route("api/msgconversation/reply")]
        public HttpResponseMessage Reply(ReplyModel model)
        {
            // A reply needs a valid model, an existing conversation and an owner who is the caller
            // or someone they proxy for. It also needs the patient and division check and a parent
            // message in that same conversation.
            if (ModelState.IsValid == false || model.Validate() == false)
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }
            MsgConversationBLL conv = finder.SafeLoad<MsgConversationBLL>(model.MsgConversationId.Value);
            if (conv == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgConversationBLL>(Request, model.MsgConversationId.Value);
            }

            if (!messageAccessChecker.IsMeOrSomeOneIProxyFor(conv.OwnerDravivelUserId.Value))
            {
                return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this message.");
            }

            HttpResponseMessage restrictedAndDivisionCheckResponse = CheckRestrictedAndDivAccess(conv.PatientId.Value, conv.DivisionId.Value);
            if (restrictedAndDivisionCheckResponse != null)
            {
                return restrictedAndDivisionCheckResponse;
            }
            // The parent is looked up only among this conversation's messages. An id from another
            // conversation gives not-found even if that message exists.
            var parentMsg = conv.AllMessages.FirstOrDefault(m => m.MsgMessageId == model.ParentMessageId);
            if (parentMsg == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgMessageBLL>(Request, model.ParentMessageId.Value);
            }

            // UserReply builds the new message from the parent. The model is sanitized first, so
            // MapAll copies the sanitized text onto it.
            MsgMessageBLL newMsg = conv.UserReply(parentMsg);
            model.Message = sanitizer.Sanitize(model.Message);
            Mapper.MapAll(model, newMsg, MapDirection.ModelToEntity);
            // Checks the mapped message itself, after the model's own Validate has passed.
            if (newMsg.Validate() == false)
            {
                return responseMaker.CreateBadRequestResponse(Request, newMsg, null);
            }

            // The conversation is saved, not the message, yet the response carries the new
            // message's model.
            return saveHelper.Save(conv, Request, () =>
            {
                return new MsgMessageModel(newMsg);
            });
        }

        /// <summary>
        /// Returns null when access is allowed and a forbidden response when it is not. Every
        /// caller treats a non-null result as the answer to return at once.
        /// </summary>
        private HttpResponseMessage CheckRestrictedAndDivAccess(int patientId, int divsionId)
        {
            return accessCheck.RestrictedAndDivCheck(patientId, currentUser.DravivelUserId.Value, divsionId)
                ? (HttpResponseMessage)null
                : responseMaker.CreateForbiddenResponse(Request, "You do not have access to this patient.");
        }

        /// <summary>
        /// Hook for the base class. It applies the same patient and division rule using the
        /// conversation's stored division.
        /// </summary>
        protected override HttpResponseMessage CheckEntityAccess(MsgConversationBLL entity)
        {
            return CheckRestrictedAndDivAccess(entity.PatientId.Value, entity.DivisionId.Value);
        }

        protected override HttpResponseMessage CheckEntitiesAccess(IEnumerable<MsgConversationBLL> entities)
        {
            // One refused conversation forbids the whole set. Any stops checking at the first
            // refusal.
            if (entities.Any(e => CheckEntityAccess(e) != null))
                return responseMaker.CreateForbiddenResponse(Request,
                    "You do not have access to one or more of the selected patients.");
            return null;
        }

        [HttpGet]
        [Route("api/msgconversation/templates/{conversationType}")]
        public HttpResponseMessage GetTemplates(MsgConversationType conversationType)
        {
            // An empty sort returns every template of the given type in whatever order the search
            // gives.
            var results = finder.Search<MsgTemplateBLL>(
                sortExpression: "",
                loadChildCollections: false,
                predicates: new Predicate("CONVERSATION_TYPE", Operator.Equals, (int)conversationType));

            return responseMaker.CreateOkResponse(Request, results.Select(r => new MsgTemplateModel(r)));
        }

        [HttpPost]
        [Route("api/msgconversation/markasread/{msgId}")]
        public HttpResponseMessage MarkAsRead(int msgId)
        {
            // Both read routes share ToggleReadStatus. Their msgId segment has no int constraint,
            // unlike the conversation routes.
            return ToggleReadStatus(msgId, ToggleStatus.MarkAsRead);
        }

        [HttpPost]
        [Route("api/msgconversation/markasunread/{msgId}")]
        public HttpResponseMessage MarkAsUnread(int msgId)
        {
            return ToggleReadStatus(msgId, ToggleStatus.MarkAsUnread);
        }

        private HttpResponseMessage ToggleReadStatus(int msgId, ToggleStatus status)
        {
            // Access is judged through the message's conversation, since a message carries no
            // patient or division check of its own.
            var msg = finder.SafeLoad<MsgMessageBLL>(msgId);
            if (msg == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgMessageBLL>(Request, msgId);
            }

            var conv = msg.Conversation;
            var restrictedAndDivCheckResponse = CheckRestrictedAndDivAccess(conv.PatientId.Value, conv.DivisionId.Value);
            if (restrictedAndDivCheckResponse != null)
            {
                return restrictedAndDivCheckResponse;
            }

            // Each branch returns OK with the current message model when the message is already in
            // the requested state, so repeated calls give the same answer and skip the save.
            switch (status)
            {
                case ToggleStatus.MarkAsRead:
                    //if this message is already marked as read do not update and don't return false, this could be ambiguous to the caller
                    if (msg.ReadDate != null)
                    {
                        //already marked as read do not update and don't return false, can be ambiguous to the caller
                        return responseMaker.CreateOkResponse(Request, new MsgMessageModel(msg));
                    }
                    msg.MarkReadByUser();
                    break;
                case ToggleStatus.MarkAsUnread:
                    //if there is no read date already, do not try and mark as unread
                    if (msg.ReadDate == null)
                    {
                        //already unread do not update and don't return false, can be ambiguous to the caller
                        return responseMaker.CreateOkResponse(Request, new MsgMessageModel(msg));

                    }
                    msg.MarkUnRead();
                    break;
            }

            // Only the message is saved. The conversation is not touched.
            return saveHelper.Save(msg, Request, () =>
            {
                return new MsgMessageModel(msg);
            });
        }

        [HttpPost]
        [Route("api/msgconversation/recall")]
        public HttpResponseMessage Recall(RecallModel model)
        {
            // The owner check runs only when the PatientSecureMessageRestrict preference is on.
            // The patient and division check always runs.
            if (ModelState.IsValid == false || model.Validate() == false)
            {
                return responseMaker.CreateBadRequestResponse(Request, model, ModelState);
            }
            var msg = finder.SafeLoad<MsgMessageBLL>(model.MsgMessageId.Value);
            if (msg == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgMessageBLL>(Request, model.MsgMessageId.Value);
            }
            MsgConversationBLL conv = msg.Conversation;
            if (prefMgr.PatientWorkPlace.PatientSecureMessageRestrict)
            {
                if (!messageAccessChecker.IsMeOrSomeOneIProxyFor(conv.OwnerDravivelUserId.Value))
                {
                    return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this message.");
                }
            }

            var restrictedAndDivCheckResponse = CheckRestrictedAndDivAccess(conv.PatientId.Value, conv.DivisionId.Value);
            if (restrictedAndDivCheckResponse != null)
            {
                return restrictedAndDivCheckResponse;
            }

            // Requesting the state the message already has returns OK with an empty body and no
            // save. This differs from ToggleReadStatus, which returns the model.
            if (msg.Recalled == model.Recall)
            {
                return responseMaker.CreateOkResponse(Request, null);
            }

            // Recall can both set and clear the flag, depending on model.Recall.
            msg.Recalled = model.Recall;

            return saveHelper.Save(msg, Request, () =>
            {
                return new MsgMessageModel(msg);
            });
        }

        [HttpPost]
        [Route("api/msgconversation/{msgConversationId:int}/close")]
        public HttpResponseMessage Close(int msgConversationId)
        {
            // Close and ReOpen follow the same order. First the conversation is loaded, then the
            // owner check runs if the preference is on, then the patient and division check, then
            // the state change and save.
            var conv = finder.SafeLoad<MsgConversationBLL>(msgConversationId);
            if (conv == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgConversationBLL>(Request, msgConversationId);
            }

            if (prefMgr.PatientWorkPlace.PatientSecureMessageRestrict)
            {
                if (!messageAccessChecker.IsMeOrSomeOneIProxyFor(conv.OwnerDravivelUserId.Value))
                {
                    return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this message.");
                }
            }

            var restrictedAndDivCheckResponse = CheckRestrictedAndDivAccess(conv.PatientId.Value, conv.DivisionId.Value);
            if (restrictedAndDivCheckResponse != null)
            {
                return restrictedAndDivCheckResponse;
            }

            // The effect of closing lives in the conversation entity; this action only guards and
            // saves it.
            conv.Close();

            return saveHelper.Save(conv, Request, () =>
            {
                return new MsgConversationModel(conv);
            });
        }

        [HttpPost]
        [Route("api/msgconversation/{msgConversationId:int}/reopen")]
        public HttpResponseMessage ReOpen(int msgConversationId)
        {
            var conv = finder.SafeLoad<MsgConversationBLL>(msgConversationId);
            if (conv == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgConversationBLL>(Request, msgConversationId);
            }
            if (prefMgr.PatientWorkPlace.PatientSecureMessageRestrict)
            {
                if (!messageAccessChecker.IsMeOrSomeOneIProxyFor(conv.OwnerDravivelUserId.Value))
                {
                    return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this message.");
                }
            }
            var restrictedAndDivCheckResponse = CheckRestrictedAndDivAccess(conv.PatientId.Value, conv.DivisionId.Value);
            if (restrictedAndDivCheckResponse != null)
            {
                return restrictedAndDivCheckResponse;
            }

            // Mirrors Close, with the same checks in the same order.
            conv.Reopen();
            return saveHelper.Save(conv, Request, () =>
            {
                return new MsgConversationModel(conv);
            });
        }

        [HttpPost]
        [Route("api/msgconversation/{msgConversationId:int}/reassign/{dravivelUserId:int}")]
        [PrefAccess(PrefName.SecureMessageReassignment)]
        public HttpResponseMessage Reassign(int msgConversationId, int dravivelUserId)
        {
            // Unlike Close and ReOpen, reassigning always requires the current owner to be the
            // caller or someone they proxy for, whatever the preference. It also needs its own
            // reassignment preference on the route.
            var conv = finder.SafeLoad<MsgConversationBLL>(msgConversationId);
            if (conv == null)
            {
                return responseMaker.CreateNotFoundResponse<MsgConversationBLL>(Request, msgConversationId);
            }

            if (!messageAccessChecker.IsMeOrSomeOneIProxyFor(conv.OwnerDravivelUserId.Value))
            {
                return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this message.");
            }
            var restrictedAndDivCheckResponse = CheckRestrictedAndDivAccess(conv.PatientId.Value, conv.DivisionId.Value);
            if (restrictedAndDivCheckResponse != null)
            {
                return restrictedAndDivCheckResponse;
            }

            // The new owner is set from the route value after all checks pass, then saved with the
            // conversation model as the response.
            conv.OwnerDravivelUserId = dravivelUserId;
            return saveHelper.Save(conv, Request, () =>
            {
                return new MsgConversationModel(conv);
            });
        }

        /// <summary>
        /// Picks the branch in ToggleReadStatus; it is private to this controller.
        /// </summary>
        private enum ToggleStatus
        {
            MarkAsRead,
            MarkAsUnread
        }

        #region Unused Stuff

        /// <summary>
        /// Throws NotSupportedException for any arguments, so the base class gets no predicates
        /// from this controller.
        /// </summary>
        protected override Predicate[] GetPreds(MsgConversationSearchArgs args)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Builds the response model for an entity in the same way the actions above do inside
        /// their save callbacks.
        /// </summary>
        protected override MsgConversationModel NewModel(MsgConversationBLL entity)
        {
            return new MsgConversationModel(entity);
        }

        #endregion

    }
}
