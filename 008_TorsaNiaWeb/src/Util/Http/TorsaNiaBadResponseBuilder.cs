/*
 * Builds 400 responses whose body is an ErrorsModel. General messages go into OtherErrors, and
 * messages tied to a property go into PropertyErrors. Build adds the validation object's errors
 * first and any model-binding errors after them, so both sources share one response.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Web.Http.ModelBinding;
using TorsaNia.Shared.Models.Error;
using EvmeTra.WebAPI.Common.Util.Http;
using SelveMex.Common.Shared.Util;
using SelveMex.Common.Shared.Validation;

namespace TorsaNia.Web.Util.Http
{
    public class TorsaNiaBadResponseBuilder : IBadResponseBuilder
    {
        public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, string msg)
        {
            var res = new ErrorsModel();
            res.OtherErrors.Add(msg);
            return request.CreateResponse(HttpStatusCode.BadRequest, res);
        }

        public HttpResponseMessage CreateBadRequestResponse(HttpRequestMessage request, IEnumerable<string> messages)
        {
            var res = new ErrorsModel();
            // Each message becomes its own OtherErrors entry, in order; an empty sequence still
            // gives a 400 with no messages.
            messages.ForEach(m => { res.OtherErrors.Add(m); });
            return request.CreateResponse(HttpStatusCode.BadRequest, res);
        }

        public HttpResponseMessage Build(HttpRequestMessage request, IValidation validatableObject,
            ModelStateDictionary modelState = null)
        {
            var res = new ErrorsModel();
            // validatableObject must not be null, because its ValidationErrors are read directly;
            // modelState may be null and is then skipped.
            AddValidationErrors(validatableObject, res);
            AddModelErrors(modelState, res);
            return request.CreateResponse(HttpStatusCode.BadRequest, res);
        }

        private static void AddModelErrors(ModelStateDictionary modelState, ErrorsModel res)
        {
            if (modelState != null)
                foreach (var key in modelState.Keys)
                {
                    var modelStateVal = modelState[key];
                    foreach (var error in modelStateVal.Errors)
                        res.PropertyErrors.Add(!string.IsNullOrEmpty(error.ErrorMessage)
                            ? new PropertyValidationModel(key, error.ErrorMessage)
                            : new PropertyValidationModel(key, error.Exception?.Message ?? ""));
                }
        }

        private static void AddValidationErrors(IValidation validatableObject, ErrorsModel res)
        {
            foreach (var error in validatableObject.ValidationErrors)
                switch (error)
                {
                    case PropertyValidationError propError:
                        res.PropertyErrors.Add(new PropertyValidationModel(propError.PropertyName, propError.Message));
                        break;
                    // A date-range error is reported against both its start and its stop property
                    // with the same message.
                    case DateRangeValidationError rangeError:
                        res.PropertyErrors.Add(new PropertyValidationModel(rangeError.StartPropertyName, rangeError.Message));
                        res.PropertyErrors.Add(new PropertyValidationModel(rangeError.StopPropertyName, rangeError.Message));
                        break;
                    // Errors of any other type are not tied to a property and go to OtherErrors.
                    default:
                        res.OtherErrors.Add(error.Message);
                        break;
                }
        }

    }
}
