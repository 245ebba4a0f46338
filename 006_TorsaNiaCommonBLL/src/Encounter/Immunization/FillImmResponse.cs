/*
 * A result whose only content is an optional error: HasError is true exactly when Error is
 * non-null.
 */
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Encounter.Immunization
{
    public class FillImmResponse : IResponseError
    {
        public FillImmResponse() { }

        public FillImmResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public ResponseErrorBase Error { get; set; }
        public bool HasError => Error != null;
    }
}
