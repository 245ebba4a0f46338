/*
 * Lets a response expose an error object alongside a HasError flag.
 */
namespace TorsaNia.Common.BLL.ResponseError
{
    public interface IResponseError
    {
        ResponseErrorBase Error { get; }
        bool HasError { get; }
    }
}
