/*
 * Turns selected data-layer exceptions into HTTP responses through Web API's global exception
 * handling, built by the injected IHTTPResponseMaker. Constraint exceptions become 400 responses.
 * Their text is looked up in ErrorMgr, with a fixed sentence when no message is defined. Lock
 * failures and concurrency failures on a delete become 409 responses with an EditConflictSubCode.
 * An exception that matches no branch leaves context.Result unset, so Web API's default handling
 * applies.
 */
using System;
using System.Data;
using System.Web.Http.ExceptionHandling;
using System.Web.Http.Results;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.BLL.Error;
using SelveMex.Common.Shared.Exceptions;

namespace TorsaNia.Web.Util.ExceptionHandling
{
    public class GlobalExceptionHandler : ExceptionHandler
    {
        private readonly IHTTPResponseMaker responseMaker;

        public GlobalExceptionHandler(IHTTPResponseMaker responseMaker)
        {
            this.responseMaker = responseMaker;
        }

        public override void Handle(ExceptionHandlerContext context)
        {
            var ex = context.Exception;
            if (ex is ChildrenExistException)
            {
                // The short constraint name taken from the exception's message text is the key
                // into ErrorMgr's defined messages.
                var constraintName = ConstraintNameExtractor.GetConstraintShortName(ex.Message);
                var errMsg = ErrorMgr.IsErrorMsgDefined(constraintName)
                    ? ErrorMgr.GetErrorMessage(constraintName)
                    : "Cannot delete current record, because it is associated with other records.";
                context.Result = new ResponseMessageResult(responseMaker.CreateBadRequestResponse(context.Request,
                    errMsg));

            }

            if (ex is LockException)
            {
                // Uses the Locked sub-code with an empty entity name, and sends the exception
                // message to the client as it is.
                context.Result = new ResponseMessageResult(responseMaker.CreateEditConflictResponse(context.Request, 
                    ex.Message, EditConflictSubCode.Locked, ""));
                return;
            }

            // Only a DBConcurrencyException whose message contains "DeleteCommand" is treated as a
            // deleted record; other concurrency exceptions match no branch here.
            if (ex is DBConcurrencyException && ex.Message.Contains("DeleteCommand"))
            {
                context.Result = new ResponseMessageResult(responseMaker.CreateEditConflictResponse(context.Request, 
                    ex.Message, EditConflictSubCode.Deleted, "Record was deleted by another user."));
                return;
            }

            if (ex is UniqueConstraintException)
            {
                var constraintName = ConstraintNameExtractor.GetConstraintShortName(ex.Message);
                var errMsg = ErrorMgr.IsErrorMsgDefined(constraintName)
                    ? ErrorMgr.GetErrorMessage(constraintName)
                    : "Cannot delete current record, because it is associated with other records.";
                context.Result = new ResponseMessageResult(responseMaker.CreateBadRequestResponse(context.Request,
                    errMsg));

            }

        }
    }
}
