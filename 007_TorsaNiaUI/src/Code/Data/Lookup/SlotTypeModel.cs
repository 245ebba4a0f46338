/*
 * Adds ActualColor, which turns the base's nullable integer Color into a System.Drawing.Color and
 * falls back to white when no value is set.
 */
using System.Drawing;

namespace TorsaNia.UI.Code.Data.Lookup;

public class SlotTypeModel : SlotTypeModelBase
{
    public Color ActualColor
    {
        get { 
        if (Color.HasValue)
        {
            // The namespace must be spelled out because the bare name Color here means the int?
            // property. FromArgb reads the top byte as alpha, so 0x00FF0000 gives a fully
            // transparent red.
            return System.Drawing.Color.FromArgb(Color.Value);
        }
        else
            {
                return System.Drawing.Color.White;
            }
        }
    }
}
