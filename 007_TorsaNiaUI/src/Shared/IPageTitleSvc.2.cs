/*
 * Declares a shared page title and description, with setters for each and an OnChange event for
 * listeners.
 */
namespace TorsaNia.UI.Shared {
    public interface IPageTitleSvc {

        public string Title { get; }

        public string Description { get; }

        public event Action OnChange;

        public void SetTitle(string title);

        public void SetDescription(string description);

    }
}
