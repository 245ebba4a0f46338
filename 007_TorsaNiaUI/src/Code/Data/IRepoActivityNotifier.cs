/*
 * A Notify call plus a parameterless DataSent event for subscribers.
 */
namespace TorsaNia.UI.Code.Data;

public interface IRepoActivityNotifier
{
    void Notify();
    event Action DataSent;
}
