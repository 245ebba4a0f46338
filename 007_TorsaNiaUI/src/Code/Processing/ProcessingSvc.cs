/*
 * Keeps a count of overlapping busy work so that a processing indicator stays visible while any
 * wrapped call runs. Each ShowAndInvoke overload increments the count before the call and
 * decrements it in finally, so an exception still releases its share. ShowChanged is raised only
 * when Show flips, not on every count change.
 */
namespace TorsaNia.UI.Code.Processing
{
    public class ProcessingSvc : IProcessingSvc
    {
        // Properties

        private int showCount { get; set; }

        public bool Show { get; private set; }

        public Action<bool> ShowChanged { get; set; }

        public async Task<T> ShowAndInvoke<T>(Func<Task<T>> func)
        {
            IncrementShow();
            try
            {
                return await func.Invoke();
            }
            finally
            {
                DecrementShow();
            }
        }

        public async Task ShowAndInvoke(Func<Task> func)
        {
            IncrementShow();
            try
            {
                await func.Invoke();
            }
            finally
            {
                DecrementShow();
            }
        }

        public void ShowAndInvoke(Action action)
        {
            IncrementShow();
            try
            {
                action.Invoke();
            }
            finally
            {
                DecrementShow();
            }
        }

        // Public functions

        public void IncrementShow()
        {
            showCount++;

            // With two overlapping calls the count goes 1, 2, 1, 0; only the first increment
            // raises ShowChanged(true), and only the return to zero raises ShowChanged(false).
            if (Show == false)
            {
                if (showCount > 0)
                {
                    Show = true;

                    ShowChanged?.Invoke(Show);
                }
            }
        }

        public void DecrementShow()
        {
            showCount--;

            // Clamping at zero means an extra decrement cannot leave a negative count that would
            // delay the indicator on the next increment.
            if (showCount < 0)
            {
                showCount = 0;
            }

            if (Show == true)
            {
                if (showCount == 0)
                {
                    Show = false;

                    ShowChanged?.Invoke(Show);
                }
            }
        }
    }
}
