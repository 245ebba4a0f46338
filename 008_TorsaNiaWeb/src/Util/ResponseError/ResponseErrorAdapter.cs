/*
 * Maps ResponseErrorBase errors to HTTP responses by their runtime type through
 * IHTTPResponseMaker, throwing for any type it does not handle. The second overload builds an OK
 * response from a model factory when there is no error, and otherwise delegates to the first
 * overload.
 */
using System;
using System.Net.Http;
using TorsaNia.Common.BLL.ResponseError;
using EvmeTra.WebAPI.Common.Util.Http;
using static EvmeTra.WebAPI.Common.Util.Http.EditConflictSubCode;

namespace TorsaNia.Web.Util.ResponseError
{
    public class ResponseErrorAdapter
    {
        private readonly IHTTPResponseMaker responseMaker;

        public ResponseErrorAdapter(IHTTPResponseMaker responseMaker)
        {
            this.responseMaker = responseMaker;
        }

        public HttpResponseMessage ToResponseMessage(HttpRequestMessage request, ResponseErrorBase error)
        {
            // Cases are tested top to bottom, so a type matching more than one case takes the
            // first; a null error matches no case and reaches default, where error.GetType()
            // throws NullReferenceException.
            switch (error)
            {
                case ValidationErrors validationErrors:
                    return this.responseMaker.CreateBadRequestResponse(request, validationErrors.Errors);
                case NotFoundError notFound:
                    return this.responseMaker.CreateNotFoundResponse(request, notFound.Message);
                case ForbiddenError forbidden:
                    return this.responseMaker.CreateForbiddenResponse(request, forbidden.Message);
                // A lock conflict reports the locked entity's id, while a concurrency conflict
                // below reports the entity name.
                case EditConflictLock editConflictLock:
                    return this.responseMaker.CreateEditConflictResponse(request, 
                        editConflictLock.Message, EditConflictLocking, editConflictLock.EntityId);
                case EditConflictConcurrency editConflictConcurrency:
                    return this.responseMaker.CreateEditConflictResponse(request, 
                        editConflictConcurrency.Message, OutOfDate, editConflictConcurrency.EntityName);
                default:
                    throw new Exception("Unexpected type: " + error.GetType().Name);
            }
        }
        
        public HttpResponseMessage ToResponseMessage(HttpRequestMessage request, IResponseError error, Func<object> modelCreator)
        {
            if (error == null || !error.HasError)
            {
                // modelCreator runs only on success, so the model is never built for an error
                // response.
                return this.responseMaker.CreateOkResponse(request, modelCreator());
            }
            
            return this.ToResponseMessage(request, error.Error);
        }
    }
}
