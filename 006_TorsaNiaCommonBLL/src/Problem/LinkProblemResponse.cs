/*
 * Result of linking items to a problem: empty on success, or wrapping an error, with HasError true
 * only then.
 */
using TorsaNia.Common.BLL.ResponseError;

namespace TorsaNia.Common.BLL.Problem
{
    public class LinkProblemResponse : IResponseError
    {
        public LinkProblemResponse()
        {
        }

        public LinkProblemResponse(ResponseErrorBase error)
        {
            Error = error;
        }

        public ResponseErrorBase Error { get; }
        public bool HasError => Error != null;
    }
}
