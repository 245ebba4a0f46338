/*
 * Declares every kind of HTTP reply the controllers and WebApiSaveHelper produce: success, no
 * content, not found, bad request, edit conflict, not allowed, forbidden, restricted, unsupported
 * media type and server error. Each method takes the incoming request so the reply can be created
 * from it. The several overloads let callers pass a model, a message, a list of messages, a
 * validation source, or an entity type with an id.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http.ModelBinding;
using SelveMex.Common.BLL.Locking;
using SelveMex.Common.BLL.ORMapping;
using SelveMex.Common.Shared.Validation;

namespace EvmeTra.WebAPI.Common.Util.Http
{
    public interface IHTTPResponseMaker
    {
        HttpResponseMessage CreateOkResponse(HttpRequestMessage request, object obj = null);
        /// <summary>
        /// A string argument binds to this overload rather than the object one, because C# prefers
        /// the more specific parameter type.
        /// </summary>
        HttpResponseMessage CreateOkResponse(HttpRequestMessage request, string value);
        HttpResponseMessage CreateOkResponse(HttpRequestMessage request, bool value);
        HttpResponseMessage CreateOkResponse(HttpRequestMessage request, int value);
        HttpResponseMessage CreateOkResponse(HttpRequestMessage request, DateTime value);
        HttpResponseMessage CreateNoContentResponse(HttpRequestMessage request);

        HttpResponseMessage CreateNotFoundResponse(HttpRequestMessage request, string msg);
        HttpResponseMessage CreateNotFoundResponse(HttpRequestMessage request, string typeName, int id);
        /// <summary>
        /// This form takes the entity type from T; Get and Put pass the id they could not load.
        /// </summary>
        HttpResponseMessage CreateNotFoundResponse<T>(HttpRequestMessage request, int id) where T : EntityBase;

        HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, string msg);

        HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IEnumerable<string> messages);

        /// <summary>
        /// Callers pass ModelState for bound models, and null or nothing for entities and search
        /// arguments.
        /// </summary>
        HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IValidation validatableObject,
            ModelStateDictionary modelState = null);

        /// <summary>
        /// Used when LockAndReport fails during a save; the overload below takes a message and
        /// sub-code built by the caller.
        /// </summary>
        HttpResponseMessage CreateEditConflictResponse(HttpRequestMessage request, EntityBase entity,
            LockResult lockResult);

        HttpResponseMessage CreateEditConflictResponse(HttpRequestMessage request, string msg,
            EditConflictSubCode subCode, string EntityName);

        HttpResponseMessage CreateMethodNotAllowedResponse(HttpRequestMessage request);

        HttpResponseMessage CreateForbiddenResponse<T>(HttpRequestMessage request, int id) where T : EntityBase;

        HttpResponseMessage CreateForbiddenResponse(HttpRequestMessage request,
            string msg = null);

        HttpResponseMessage CreateRestrictedAccessResponse(HttpRequestMessage request,
            string msg = null);

        HttpResponseMessage CreateUnsupportedMediaTypeResponse(HttpRequestMessage request);

        HttpResponseMessage CreateServerErrorResponse(HttpRequestMessage request, string msg);
    }
}
