/*
 * Empty common base type for all the response error classes.
 */
namespace TorsaNia.Common.BLL.ResponseError
{
    public abstract class ResponseErrorBase
    {

    }
}
