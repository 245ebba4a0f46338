/*
 * Holds the caption, enabled and visible flags, tooltip and icon class of a sign-off button;
 * Visible starts true.
 */
using TorsaNia.UI.Code.Data;

namespace TorsaNia.UI.Code.Tasks;

public class SignButtonInfo
{
    public static string CompleteText = "Complete";
    public string Caption { get; private set; }
    public bool Enabled { get; set; }
    public string Tooltip { get; set; }
    public string IconCSSClass { get; set; }
    public bool Visible { get; set; } = true;

    public void SetCaption(SignOffType? signOffType)
    {
        // Null gives CompleteText; otherwise the caption is the enum name from ToString.
        Caption = signOffType == null ? CompleteText : signOffType.ToString();
    }
}
