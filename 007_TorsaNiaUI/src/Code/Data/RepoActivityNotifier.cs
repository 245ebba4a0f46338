/*
 * Raises DataSent to all subscribers on Notify; with no subscribers, the call does nothing.
 */
using System.Diagnostics.CodeAnalysis;

namespace TorsaNia.UI.Code.Data
{
    [SuppressMessage("ReSharper", "InvertIf")]
    public class RepoActivityNotifier : IRepoActivityNotifier
    {
        public event Action DataSent;

        public void Notify()
        {
            DataSent?.Invoke();
        }
    }
}
