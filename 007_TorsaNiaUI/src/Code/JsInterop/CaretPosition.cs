/*
 * Holds a caret's screen coordinates and the browser's inner size, and moves a popup of a given
 * size so it stays inside the window.
 */
namespace TorsaNia.UI.Code.JsInterop
{
    public class CaretPosition
    {
        public int CursorX { get; set; }
        public int CursorY { get; set; }
        public int CursorTop { get; set; }
        public int BrowserInnerWidth { get; set; }
        public int BrowserInnerHeight { get; set; }

        public int GetActualX(int snippetWindowWidth)
        {
            int borderX = CursorX + snippetWindowWidth;
            if (borderX <= BrowserInnerWidth-30)
            {
                return CursorX;
            }
            // Example: CursorX 900, width 300, BrowserInnerWidth 1100 gives borderX 1200 and
            // offset 1200 - 1070 = 130, so X is 770, leaving a 30-pixel right margin.
            int offsetX = borderX - (BrowserInnerWidth-30);
            return CursorX - offsetX;
        }
        public int GetActualY(int snippetWindowHeight)
        {
            // A popup that would run past the bottom is placed above the caret instead, ending at
            // CursorTop.
            if (CursorY + snippetWindowHeight > BrowserInnerHeight)
            {
                return CursorTop - snippetWindowHeight;
            }
            else
            {
                return CursorY;
            }
        }
    }
}
