/*
 * Supplies fixed attribute-name strings for chart elements through read-only static properties
 * that each return a literal, so callers share one spelling instead of repeating literals. Some
 * values, such as contenteditable, class and style, are standard HTML attribute names.
 */
namespace TorsaNia.UI.Code.Encounter.Charting;

public static class ChartAttributeNames
{
    /// <summary>
    /// All values are lowercase except isForm and canEdit, so any code that matches these names as
    /// exact strings must keep that casing.
    /// </summary>
    public static string IsForm
    {
        get => "isForm";
    }

    public static string Src
    {
        get => "src";
    }

    public static string CanEdit
    {
        get => "canEdit";
    }

    public static string ContentEditable
    {
        get => "contenteditable";
    }

    public static string Unselectable
    {
        get => "unselectable";
    }

    public static string ChartImage
    {
        get => "chartimage";
    }

    public static string FormObjectImage
    {
        get => "formobjectimage";
    }

    public static string Cmd
    {
        get => "cmd";
    }

    public static string Arg
    {
        get => "arg";
    }

    public static string Arg2
    {
        get => "arg2";
    }

    public static string Visible
    {
        get => "visible";
    }

    public static string Class
    {
        get => "class";
    }

    public static string Locked
    {
        get => "locked";
    }

    public static string LockedBy
    {
        get => "lockedby";
    }

    public static string AssoicateTag
    {
        get => "associatetag";
    }

    public static string Style
    {
        get => "style";
    }
}
