/*
 * Declares a busy indicator raised and lowered by IncrementShow and DecrementShow, read through
 * Show and ShowChanged, and wrapped around work by ShowAndInvoke.
 */
namespace TorsaNia.UI.Code.Processing;

public interface IProcessingSvc
{
    public void IncrementShow();

    public void DecrementShow();

    public bool Show { get; }

    public Action<bool> ShowChanged { get; set;}

    public Task<T> ShowAndInvoke<T>(Func<Task<T>> func);

    public Task ShowAndInvoke(Func<Task> func);

    public void ShowAndInvoke(Action action);
}
