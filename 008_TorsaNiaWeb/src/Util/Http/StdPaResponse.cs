/*
 * Implements IHTTPResponseMaker by building each response from the request with
 * request.CreateResponse, so content negotiation picks the body format. Scalar results and
 * messages are wrapped in SingleValueResponse, so the body is an object with a Value member rather
 * than a bare value. Every 400 response is handed to the injected IBadResponseBuilder. The generic
 * not-found and forbidden variants create a throwaway entity to get its name. Both conflict
 * methods end in one body shape of Message, SubCode and EntityName.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using TorsaNia.Shared.Models.Common;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Util.Http
{
    public class StdPaResponse : IHTTPResponseMaker
    {
        private readonly IBadResponseBuilder badResponseBuilder;

        public StdPaResponse(IBadResponseBuilder badResponseBuilder)
        {
            this.badResponseBuilder = badResponseBuilder;
        }

        /// <summary>
        /// With no object the 200 response has no body. A string argument binds to the more
        /// specific string overload below, so CreateOkResponse(request, "x") returns a body whose
        /// Value is "x" rather than a bare string.
        /// </summary>
        public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, object obj = null)
        {
            return obj == null ? request.CreateResponse(HttpStatusCode.OK) : request.CreateResponse(HttpStatusCode.OK, obj);
        }

        public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, string value)
        {
            var result = new SingleValueResponse<string> { Value = value };
            return request.CreateResponse(HttpStatusCode.OK, result);
        }

        public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, bool value)
        {
            var result = new SingleValueResponse<bool> {Value = value};
            return request.CreateResponse(HttpStatusCode.OK, result);
        }

        public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, int value)
        {
            var result = new SingleValueResponse<int> { Value = value };
            return request.CreateResponse(HttpStatusCode.OK, result);
        }

        public HttpResponseMessage CreateOkResponse(HttpRequestMessage request, DateTime value)
        {
            var result = new SingleValueResponse<DateTime> { Value = value };
            return request.CreateResponse(HttpStatusCode.OK, result);
        }

        public HttpResponseMessage CreateNoContentResponse(HttpRequestMessage request)
        {
            return request.CreateResponse(HttpStatusCode.NoContent);
        }

        public HttpResponseMessage CreateNotFoundResponse(HttpRequestMessage request, string msg)
        {
            var res = new SingleValueResponse<string>()
            {
                Value = msg
            };
            return request.CreateResponse(HttpStatusCode.NotFound, res);
        }

        public HttpResponseMessage CreateNotFoundResponse(HttpRequestMessage request, string typeName, int id)
        {
            // For typeName "Order" and id 7 the text is "Could not find Order with id 7", sent as
            // a 404 with that text in Value.
            var msg = $"Could not find {typeName} with id {id}";
            return CreateNotFoundResponse(request, msg);
        }

         public HttpResponseMessage CreateNotFoundResponse<T>(HttpRequestMessage request, int id) 
            where T : EntityBase
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor on T and throws
            // without one; the instance is used only to read its entity name.
            var e = Activator.CreateInstance<T>();
            return CreateNotFoundResponse(request, e.GetEntityName(), id);
        }

        public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, string msg)
        {
            // The three bad-request overloads pass straight to the builder, which decides the
            // format of the 400 body.
            return badResponseBuilder.CreateBadRequestResponse(request, msg);
        }

        public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IEnumerable<String> messages)
        {
            return badResponseBuilder.CreateBadRequestResponse(request, messages);
        }

        public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IValidation validatableObject,
            ModelStateDictionary modelState = null)
        {
            return badResponseBuilder.Build(request, validatableObject, modelState);
        }

        public HttpResponseMessage CreateEditConflictResponse(HttpRequestMessage request, EntityBase entity, LockResult lockResult)
        {
            // Builds text such as "Order currently in use by X.", where X is the locking user's
            // name, and sends the entity's API name with the Locked sub-code.
            var msg = entity.ObjectTypeFriendlyName + " currently in use by " + lockResult.LockingUserName + ".";
            return CreateEditConflictResponse(request, msg, EditConflictSubCode.Locked, entity.GetAPIName());
        }

        public HttpResponseMessage CreateEditConflictResponse(HttpRequestMessage request, string msg, EditConflictSubCode subCode, 
            string entityName)
        {
            // Both lock and delete conflicts arrive here, so clients read Message, SubCode and
            // EntityName the same way for both; the status is 409.
            var val = new
            {
                Message = msg,
                SubCode = subCode,
                EntityName = entityName,
            };
            return request.CreateResponse(HttpStatusCode.Conflict, val);
        }

        public HttpResponseMessage CreateMethodNotAllowedResponse(HttpRequestMessage request)
        {
            return request.CreateResponse(HttpStatusCode.MethodNotAllowed);
        }

        public HttpResponseMessage CreateForbiddenResponse<T>(HttpRequestMessage request, int id) where T : EntityBase
        {
            var e = Activator.CreateInstance<T>();
            var msg = $"You do not have access to {e.GetEntityName()} with id: {id}.";
            return CreateForbiddenResponse(request, msg);
        }

        public HttpResponseMessage CreateForbiddenResponse(HttpRequestMessage request, string msg = null)
        {
            // A null msg still gives a body, with Value set to null.
            var res = new SingleValueResponse<string> {Value = msg};
            return request.CreateResponse(HttpStatusCode.Forbidden, res);
        }

        public HttpResponseMessage CreateRestrictedAccessResponse(HttpRequestMessage request, string msg = null)
        {
            // The prefix ends in two spaces. No msg gives "Restricted Access:  Access Denied.",
            // and "Read only" gives "Restricted Access:  Read only".
            var message = "Restricted Access:  ";
            message += string.IsNullOrEmpty(msg) ? "Access Denied." : msg;
            return CreateForbiddenResponse(request, message);
        }

        public HttpResponseMessage CreateUnsupportedMediaTypeResponse(HttpRequestMessage request)
        {
            return request.CreateResponse(HttpStatusCode.UnsupportedMediaType);
        }

        public HttpResponseMessage CreateServerErrorResponse(HttpRequestMessage request, string value)
        {
            // Server errors carry their text in Value like the other message responses, with
            // status 500.
            var result = new SingleValueResponse<string>() { Value = value };
            return request.CreateResponse(HttpStatusCode.InternalServerError, result);
        }
    }
}
