/*
 * Postpones a callback until triggers stop arriving for the given delay, using a one-shot timer.
 */
namespace TorsaNia.UI.Code.Processing
{
    public class Debouncer
    {
        private Action action;

        private readonly System.Timers.Timer timer = new System.Timers.Timer();

        public Debouncer()
        {
            timer.AutoReset = false;

            // The handler runs the callback stored most recently by Trigger, on a timer thread.
            timer.Elapsed += (s, e) =>
            {
                action?.Invoke();
            };
        }

        public void Cancel()
        {
            Cancelled = true;
            timer.Enabled = false;
        }

        public void Trigger(Action callback, int delay = 500)
        {
            Cancelled = false;

            action = callback;

            // Stopping before setting Interval restarts the countdown, so three triggers 100 ms
            // apart with delay 500 run only the last callback, 500 ms after the third.
            timer.Stop();
            timer.Interval = delay;
            timer.Start();
        }

        // Properties

        public bool Cancelled { get; private set; }
    }
}
