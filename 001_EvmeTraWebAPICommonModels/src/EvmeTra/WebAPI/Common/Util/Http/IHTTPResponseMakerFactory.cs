/*
 * Produces IHTTPResponseMaker instances on demand through CreateResponseMaker.
 */
namespace EvmeTra.WebAPI.Common.Util.Http
{
    public interface IHTTPResponseMakerFactory
    {
        IHTTPResponseMaker CreateResponseMaker();
    }
}
