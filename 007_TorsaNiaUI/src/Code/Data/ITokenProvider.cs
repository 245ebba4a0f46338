/*
 * RefreshToken fits a Timer Elapsed handler; FetchToken gets a token asynchronously.
 */
using System.Threading.Tasks;
using System.Timers;

namespace TorsaNia.UI.Code.Data;

public interface ITokenProvider
{
    void RefreshToken(object source, ElapsedEventArgs e);
    Task<string> FetchToken();
}
