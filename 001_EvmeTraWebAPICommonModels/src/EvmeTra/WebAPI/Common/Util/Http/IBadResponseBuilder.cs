/*
 * Builds 400 replies from a validatable object with optional model state, or from one or several
 * messages.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http.ModelBinding;
using SelveMex.Common.Shared.Validation;

namespace EvmeTra.WebAPI.Common.Util.Http
{
    public interface IBadResponseBuilder
    {
        HttpResponseMessage Build(HttpRequestMessage request, IValidation validatableObject, ModelStateDictionary modelState = null);

        HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, string msg);

        HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IEnumerable<string> messages);
    }
}
