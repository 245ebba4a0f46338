/*
 * Records where a form-object command was triggered: the mouse point, the element's rectangle and
 * the window's inner size.
 */
using System.Drawing;

namespace TorsaNia.UI.Code.Forms.Commands;
public class FormObjectCmdContextInfo
{
    public Point MousePosition { get; set; }
    public ElementRect ElementRect { get; set; } = new ElementRect();
    public WindowInfo WindowInfo { get; set; } = new WindowInfo();    
    

    public bool ExceedsWindowWidth(int elementWidth)
    {
        // True when something of the given width placed at the mouse X would pass the window's
        // right edge: inner width 1024, X 800 and width 300 give 1100 > 1024, so true.
        return WindowInfo.InnerWidth < MousePosition.X + elementWidth;
    }
}
public class ElementRect
{    
    public int Bottom { get; set; }
    public int Height { get; set; }
    public int Left { get; set; }
    public int Right { get; set; }
    public int Top { get; set; }
    public int Width { get; set; }
    public int X { get; set; }
    public int Y { get; set; }
}
public class WindowInfo
{
    public int InnerHeight { get; set; }
    public int InnerWidth { get; set; }
}
