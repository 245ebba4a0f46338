/*
 * Detects snippet shortcuts typed into an editor. A '.' keystroke starts recording, the characters
 * that follow build a phrase, and each change refilters the snippets whose names contain that
 * phrase, ignoring case. Initialize must run first to set the snippet type and load the list.
 * Arrow keys move the selection, Enter or Tab raises MacroFired, and PreventDefault tells the
 * caller after each key whether to suppress the default handling.
 */
using System.Text;
using Microsoft.AspNetCore.Components.Web;
using TorsaNia.UI.Code.Data;
using TorsaNia.UI.Code.Data.Snippet;

namespace TorsaNia.UI.Code.Snippet;

public class SnippetSvc
{
    private readonly ICachedSnippetRepo repo;

    public SnippetSvc(ICachedSnippetRepo repo)
    {
        this.repo = repo;
    }

    public event Action? MacroFired;
    public event Action? SelectionChanged;

    public bool PreventDefault { get; private set; } = true;
    readonly StringBuilder buffer = new ();
    List<SnippetModel> snippets = [];
    SnippetModel? selectedSnippet;

    /// <summary>
    /// Raises the event before clearing the buffer so handlers can still read Phrase and
    /// SelectedSnippet. The empty buffer then ends recording on the same key.
    /// </summary>
    private void FireMacro()
    {
        MacroFired?.Invoke();
        PreventDefault = true;
        buffer.Clear();
    }

    public async Task Initialize(SnippetType snippetType)
    {
        SnippetType = snippetType;
        await FetchData();
    }

    public void ClearBuffer()
    {
        buffer.Clear();
    }

    public async Task KeyPress(KeyboardEventArgs e, bool canView)
    {
        // Each key starts out unsuppressed, and only the arrow keys or a fired macro turn
        // suppression back on. With canView false, nothing is recorded.
        PreventDefault = false;
        if (!canView)
        {
            return;
        }

        if (Recording)
        {
            if(e.Key == "ArrowUp")
            {
                MoveSelected(false);
                PreventDefault = true;
                return;
            }
            else if(e.Key == "ArrowDown")
            {
                MoveSelected(true);
                PreventDefault = true;
                return;
            }
            else if (e.Key == "Shift" || e.Key == "Control" || e.Key == "Alt" || e.Key == "Meta" || e.Key == "CapsLock")
            {
                // Modifier keys leave the phrase and recording as they are.
                return;
            }
            if (e.Key == "Backspace")
            {
                if (buffer.Length > 0)
                {
                    buffer.Remove(buffer.Length - 1, 1);
                }
            }
            else if (e.Key == "Enter" || e.Key == "Tab")
            {
                FireMacro();
            }
            else if(e.Key == " " || e.Key == "ArrowLeft" || e.Key == "ArrowRight" || e.Key == "Escape"|| e.Key == "Delete"|| e.Key == "Home"|| e.Key == "End")
            {
                buffer.Clear();
            }
            else if (e.Key.Length == 1)
            {
                buffer.Append(e.Key);
            }
        }
        else
        {
            // The dot only switches recording on and is not added to the phrase. Typing '.', 'a',
            // 'b' gives the phrase 'ab'.
            if (e.Key == ".")
            {
                Recording = true;
                return;
            }
        }

        // An empty phrase ends recording, for example after Backspace right after the dot, a space
        // or Enter. No filter runs in that case.
        if (Recording && buffer.Length == 0)
        {
            Recording = false;
        }

        if (Recording)
        {
            await Filter();
        }
    }

    /// <summary>
    /// Clamps at both ends without wrapping. With nothing selected the index starts at 0, so Down
    /// picks the second item. A selection missing from the list gives -1, so Down picks the first.
    /// </summary>
    void MoveSelected(bool down)
    {
        if (FilteredSnippets.Count == 0)
        {
            SetSelected(null);
            return;
        }
        var index = SelectedSnippet != null ? FilteredSnippets.IndexOf(SelectedSnippet) : 0;
        if (down)
        {
            index++;
            if (index > FilteredSnippets.Count - 1)
            {
                index = FilteredSnippets.Count - 1;
            }
        }
        else
        {
            index--;
            if (index < 0)
            {
                index = 0;
            }
        }

        SetSelected(FilteredSnippets[index]);
    }

    /// <summary>
    /// Reloads the list before each filter, then selects the first match, or null when nothing
    /// matches.
    /// </summary>
    public async Task Filter()
    {
        await FetchData();
        FilteredSnippets = snippets.Where(s => s.Name.ToLower().Contains(Phrase.ToLower())).ToList();
        SetSelected(FilteredSnippets.FirstOrDefault());
    }

    async Task FetchData()
    {
        // A failed fetch keeps the snippets loaded earlier.
        var result = await repo.Get(new SnippetSearchArgsModel { SnippetType = SnippetType });
        if (result.Success)
        {
            snippets = result.Result;
        }
    }

    void SetSelected(SnippetModel? model)
    {
        selectedSnippet = model;
        SelectionChanged?.Invoke();
    }

    public string Phrase => buffer.ToString();
    public bool Recording { get; private set; }
    public bool ShowWindow => !string.IsNullOrEmpty(Phrase);
    public List<SnippetModel> FilteredSnippets { get; set; } = [];
    public SnippetModel? SelectedSnippet => selectedSnippet;
    public SnippetType SnippetType { get; private set; }
}
