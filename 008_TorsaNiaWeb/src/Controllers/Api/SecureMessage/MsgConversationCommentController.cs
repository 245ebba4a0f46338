/*
 * Serves comments on secure-message conversations: it lists the comments of one conversation and
 * creates new ones, and it refuses updates and deletes. Listing and saving both load the parent
 * conversation and pass its patient, its division and the current user to the access check. If the
 * check fails, the caller gets a forbidden response before any comment is returned or saved.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Access;
using SelveMex.Common.BLL.Prefs;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.BLL.User;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.DI;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Controllers;
using TorsaNia.Web.Models.SecureMessage;
using EvmeTra.WebAPI.Common.Util.Http;
using EvmeTra.WebAPI.Common.Data;
using TorsaNia.Web.Util;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace TorsaNia.Web.Controllers.Api.SecureMessage
{
    [PrefAccess(PrefName.COMMS_MESSAGING)]
    public class MsgConversationCommentController : ApiEntityControllerBase<MsgConversationCommentBLL, MsgConversationCommentModel>
    {
        readonly IAccessCheck accessCheck;
        readonly DravivelUserBLL currentUser;

        public MsgConversationCommentController(
            IEntityFinder finder,
            IEntityFactory entityFactory,
            WebApiSaveHelper saveHelper,
            IHTTPResponseMaker responseMaker,
            IAccessCheck accessCheck,
            [CurrentUser] DravivelUserBLL currentUser
            ) : base(finder, entityFactory, saveHelper, responseMaker)
        {
            this.accessCheck = accessCheck;
            this.currentUser = currentUser;
        }

        [HttpGet, Route("api/MsgConversationComment/ByConversationId/{convoId:int}")]
        public HttpResponseMessage ListCommentsForConversation([FromUri] int convoId)
        {
            var convo = finder.SafeLoad<MsgConversationBLL>(convoId);
            if (convo == null)
            {
                return responseMaker.CreateNotFoundResponse(Request, "No conversation found with this ID");
            }

            // The access check runs before the search, so a caller without access learns only that
            // the conversation exists, not what its comments say.
            if (!accessCheck.RestrictedAndDivCheck(convo.PatientId.Value, currentUser.DravivelUserId.Value, convo.DivisionId.Value))
            {
                return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this Conversation.");
            }

            // This filters comments to the single conversation named in the route.
            Predicate pred = new Predicate("MSG_CONVERSATION_ID", Operator.EqualTo, convoId);

            var results = finder.Search<MsgConversationCommentBLL>("", false, pred);
            // Each result is mapped through NewModel, which loads the commenter once per comment.
            return responseMaker.CreateOkResponse(Request, results.Select(NewModel));
        }

        [HttpPost]
        public override HttpResponseMessage Post(MsgConversationCommentModel model)
        {
            // Posting always takes the create path, so a new blank entity is filled from the
            // model.
            return Save(model, true);
        }
        [HttpPut]
        public override HttpResponseMessage Put(MsgConversationCommentModel model)
        {
            // Because Put is refused here, the update branch of Save is not reached through these
            // routes.
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }

        [HttpDelete]
        public override HttpResponseMessage Delete(int id)
        {
            return responseMaker.CreateMethodNotAllowedResponse(Request);
        }

        [NonAction]
        public HttpResponseMessage Save(MsgConversationCommentModel model, bool isNew)
        {
            if (!model.Validate())
                return responseMaker.CreateBadRequestResponse(Request, model);

            MsgConversationCommentBLL comment = isNew ? entityFactory.Create<MsgConversationCommentBLL>()
                : finder.SafeLoad<MsgConversationCommentBLL>(model.MsgConversationCommentId.Value);

            // A new comment takes every mapped field, while an existing one only gets its text
            // replaced, so its conversation and commenter stay as they were.
            if (isNew)
                model.MapToEntity(comment);
            else
                comment.CommentText = model.CommentText;

            // Access is checked after mapping because a new comment learns its conversation id
            // only from the model.
            var accessResponse = CheckEntityAccess(comment);

            if (accessResponse != null)
                return accessResponse;

            // The callback lets the save helper build the response model from the comment only
            // when it needs one.
            return saveHelper.Save(comment, Request, new ResponseModelCreator(() => NewModel(comment)));
        }

        protected override MsgConversationCommentModel NewModel(MsgConversationCommentBLL entity)
        {
            // CommentingUser is filled with the commenter's display name rather than an id.
            return new MsgConversationCommentModel(entity)
            {
                CommentingUser = finder.SafeLoad<DravivelUserBLL>(entity.CommenterDravivelUserId.Value).DisplayName
            };
        }

        protected override HttpResponseMessage CheckEntityAccess(MsgConversationCommentBLL entity)
        {
            MsgConversationBLL convo = finder.SafeLoad<MsgConversationBLL>(entity.MsgConversationId.Value);
            // A null return means access is allowed, and Save then goes on to save.
            if (accessCheck.RestrictedAndDivCheck(convo.PatientId.Value, currentUser.DravivelUserId.Value, convo.DivisionId.Value))
                return null;
            return responseMaker.CreateForbiddenResponse(Request, "You do not have access to this patient.");
        }
    }
}
