namespace TorsaNia.UI.Code.Data.Lookup;

/// <summary>
/// For defining a special editor.
/// </summary>
public enum EditorType
{
    /// <summary>
    /// Not a special editor type.
    /// </summary>
    Default,
    /// <summary>
    /// TextArea where you can enter multiple lines
    /// </summary>
    Memo,
    /// <summary>
    /// Color picker editor.
    /// </summary>
    ColorPicker,
    
    /// <summary>
    /// Editing appointment lengths list.
    /// </summary>
    WebSchedulingApptLengthsList, 
    
    /// <summary>
    /// Planfinder
    /// </summary>
    PlanFinder,
    
    /// <summary>
    /// TextLookupCombo
    /// </summary>
    TextLookupCombo,
}
