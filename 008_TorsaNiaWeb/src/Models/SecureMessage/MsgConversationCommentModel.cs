/*
 * Carries a secure-message conversation comment between the web client and the business entity,
 * and adds a length rule and the commenter's user name to the shared base model. Validation runs
 * the base checks first and then its own, and all errors go into the one ValidationErrors list.
 */
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.SecureMessaging;
using SelveMex.Common.Shared;
using SelveMex.Common.Shared.Validation;
using EvmeTra.WebAPI.Common.Data;
using EvmeTra.WebAPI.Common.Models;

namespace TorsaNia.Web.Models.SecureMessage
{
    [TypeScriptCodeGen]
    public class MsgConversationCommentModel : MsgConversationCommentModelBase
    {
        public MsgConversationCommentModel()
        {
        }

        [CoverageExclude]
        public MsgConversationCommentModel(MsgConversationCommentBLL entity)
            : base(entity)
        {
        }

        [CoverageExclude]
        protected override void InternalMapToEntity(MsgConversationCommentBLL entity)
        {
            Mapper.MapAll(this, entity, MapDirection.ToEntity);
        }

        protected override bool InternalValidate()
        {
            base.InternalValidate();
            // Comment text longer than 2000 characters fails, for example 2001 characters. Exactly
            // 2000 passes. A null CommentText is not checked for length here.
            if (CommentText != null && CommentText.Length > 2000)
            {
                ValidationErrors.Add(new PropertyValidationError("Comments can't be longer than 2000 characters.", "CommentText"));
            }

            // The base call's return value is not used, so the result depends only on whether any
            // check, base or local, added an error.
            return ValidationErrors.Count == 0;
        }

        [PropertyDescription(Label = "Commenter", Description = "User name of commenter")] 
        public string CommentingUser { get; set; }
    }
}
