/*
 * Holds whiteboard filter choices: selected location and provider ids, both empty by default, and
 * two display toggles that start on.
 */
namespace TorsaNia.UI.Code.Whiteboard;

public class WhiteboardSettings
{
    public List<int> SelectedLocations { get; set; } = new List<int>();
    public List<int> SelectedProviders { get; set; } = new List<int>();
    public bool ShowUnroomed { get; set; } = true;
    public bool ShowEmptyRooms { get; set; } = true;
}
