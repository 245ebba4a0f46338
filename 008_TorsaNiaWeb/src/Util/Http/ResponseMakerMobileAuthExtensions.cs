/*
 * Maps an HidApproveSvcError from the mobile authentication service to an error response.
 * Configuration and runtime errors give 500, a user not enabled for EPCS gives 403, and a user
 * with no HID id configured gives 400.
 */
using System;
using System.Net.Http;
using SelveMex.Common.BLL.Medication.EPCS;
using EvmeTra.WebAPI.Common.Util.Http;

namespace TorsaNia.Web.Util.Http
{
    public static class ResponseMakerMobileAuthExtensions
    {
        public const string DEFAULT_RESPONSE = "System error.  If this continues, please contact support.";

        public static HttpResponseMessage CheckForErrors(this IHTTPResponseMaker responseMaker, HttpRequestMessage request, HidApproveSvcError err)
        {
            switch (err)
            {
                case HidApproveSvcError.ConfigurationError:
                    return responseMaker.CreateServerErrorResponse(request, "Configuration Error.  Please contact support.");
                case HidApproveSvcError.NotEpcsUser:
                    return responseMaker.CreateForbiddenResponse(request, "Not Authorized for EPCS");
                case HidApproveSvcError.RuntimeError:
                    return responseMaker.CreateServerErrorResponse(request, "Error generating authentication request.  If this continues, please contact support.");
                case HidApproveSvcError.UserHidIdNotConfigured:
                    return responseMaker.CreateBadRequestResponse(request, "User Mobile Authentication not configured.");
                // Null means no error, so a caller can return any non-null result at once and
                // carry on otherwise.
                case HidApproveSvcError.NoError:
                    return null;   // No Error
                default:
                    // An enum value not listed here, such as a newly added member or a cast
                    // integer, throws instead of passing silently.
                    throw new ArgumentOutOfRangeException($"Unexpected Value: {err}.");
            }
        }
    }
}
