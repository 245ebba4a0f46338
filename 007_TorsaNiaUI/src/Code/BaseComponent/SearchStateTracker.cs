/*
 * Tracks one search as not searched, searching or searched. StartSearch remembers the prior state,
 * so a failure restores it: a Searched screen stays Searched after a failed search.
 */
namespace TorsaNia.UI.Code.BaseComponent;

public enum SearchState
{
    NotSearched,
    Searching,
    Searched
}

public class SearchStateTracker
{
    private SearchState previousState;
    public SearchState State { get; private set; }

    public void StartSearch()
    {
        previousState = State;
        State = SearchState.Searching;
    }

    public void SearchSucceeded() => State = SearchState.Searched;
    public void SearchFailed() => State = previousState;

    public void Reset() => State = SearchState.NotSearched;

    public bool Succeeded => State == SearchState.Searched;
}
