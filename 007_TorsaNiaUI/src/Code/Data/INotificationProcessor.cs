/*
 * A single hook that acts on an HTTP response message.
 */
using System.Net.Http;

namespace TorsaNia.UI.Code.Data;

public interface INotificationProcessor
{
    void Process(HttpResponseMessage responseMessage);
}
