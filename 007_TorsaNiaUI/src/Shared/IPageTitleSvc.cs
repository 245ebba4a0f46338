/*
 * Holds the shared page title and description. Each setter stores its value and raises OnChange so
 * subscribers such as AppHeader rerender. Title starts empty and Description null, and setting
 * either fires the event even when the value is unchanged.
 */
namespace TorsaNia.UI.Shared
{
    public interface IPageTitleSvc
    {
        string Description { get; }
        event Action? OnChange;
        string Title { get; }

        void SetDescription(string desc);
        void SetTitle(string title);
    }

    public class PageTitleSvc : IPageTitleSvc
    {
        public string Title { get; private set; } = "";

        public string Description { get; private set; }

        public event Action? OnChange;

        public void SetTitle(string title)
        {
            Title = title;
            OnChange?.Invoke();
        }

        public void SetDescription(string desc)
        {
            Description = desc;
            OnChange?.Invoke();
        }
    }
}
